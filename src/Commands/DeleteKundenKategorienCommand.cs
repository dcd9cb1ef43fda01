/*
 * Deletes the rows selected in the grid, taking the list view's selection as an untyped IList.
 */
using System.Collections;
using System.Linq;
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands
{
    public class DeleteKundenKategorienCommand : CommandBase<IList>
    {
        private readonly KundenKategorienController _controller;

        public DeleteKundenKategorienCommand(KundenKategorienController controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// A null or empty selection disables the command.
        /// </summary>
        public override bool CanExecute(IList itemsToDelete)
        {
            return (itemsToDelete != null && itemsToDelete.Count > 0);
        }

        public override void Execute(IList selectedItems)
        {
            // Cast throws if any selected item is not a row view model. ToList takes a snapshot,
            // so the controller's loop runs over a fixed list.
            _controller.Remove(selectedItems.Cast<KundenKategorieItemViewModel>().ToList());
        }
    }
}
