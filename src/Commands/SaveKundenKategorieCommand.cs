using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands
{
    /// <summary>
    /// Saves through the controller, which reloads the list after a successful save; the result is discarded.
    /// </summary>
    public class SaveKundenKategorieCommand : CommandBase
    {
        private readonly KundenKategorienController _controller;

        public SaveKundenKategorieCommand(KundenKategorienController controller)
        {
            _controller = controller;
        }

        public override void Execute(object parameter)
        {
            _controller.SaveChanges();
        }
    }
}
