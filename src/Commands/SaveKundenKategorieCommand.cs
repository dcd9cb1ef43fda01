using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands
{
    /// <summary>
    /// Saves through the controller, which then reloads the list; the save result is discarded.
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
