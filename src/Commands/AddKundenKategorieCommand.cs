/*
 * Toolbar command that ignores its parameter and asks the controller to add a category; the
 * controller appends an empty category to the model and a matching row.
 */
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands
{
    public class AddKundenKategorieCommand : CommandBase
    {
        private readonly KundenKategorienController _controller;

        public AddKundenKategorieCommand(KundenKategorienController controller)
        {
            _controller = controller;
        }

        public override void Execute(object parameter)
        {
            _controller.AddKundenKategorie();
        }
    }
}
