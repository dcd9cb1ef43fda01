/*
 * Groups the add, delete and save commands so the screen view model can expose them for binding.
 * All three are built in the constructor around the same controller instance.
 */
namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands
{
    public class KundenKategorienCommands
    {
        public KundenKategorienCommands(KundenKategorienController controller)
        {
            AddKundenKategorieCommand = new AddKundenKategorieCommand(controller);
            DeleteKundenKategorienCommand = new DeleteKundenKategorienCommand(controller);
            SaveKundenKategorieCommand = new SaveKundenKategorieCommand(controller);
        }

        public AddKundenKategorieCommand AddKundenKategorieCommand { get; set; }

        public DeleteKundenKategorienCommand DeleteKundenKategorienCommand { get; set; }

        public SaveKundenKategorieCommand SaveKundenKategorieCommand { get; set; }
    }
}
