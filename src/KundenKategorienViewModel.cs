/*
 * Screen view model that pairs the grid's list view model with the command bundle. Both are set
 * once in the constructor and are read-only afterwards.
 */
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation
{
    public class KundenKategorienViewModel : ViewModelBase
    {
        public KundenKategorienViewModel(IListViewModel<KundenKategorieItemViewModel> listViewModel, KundenKategorienCommands kundenKategorienCommands)
        {
            ListViewModel = listViewModel;
            Commands = kundenKategorienCommands;
        }

        public KundenKategorienCommands Commands { get; }

        public IListViewModel<KundenKategorieItemViewModel> ListViewModel { get; }
    }
}
