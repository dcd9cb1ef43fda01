/*
 * Drives the category grid. The list view's data source calls GetKundenKategorien, which loads all
 * categories from the gateway into a fresh model and turns each one into a row. Add and Remove
 * change both the model and the grid. SaveChanges sends the model's changes to the gateway and
 * reloads.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.DataGateway.Contracts;
using CYLATRO.Domain.Wawi.KundenKategorie;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation.Commands;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation
{
    public class KundenKategorienController : WawiContentControllerBase<KundenKategorienViewModel>
    {
        private readonly IKundenKategorienDataGateway _dataGateway;
        private readonly KundenKategorienViewModel _kundenKategorienViewModel;
        private readonly IListViewController<KundenKategorieItemViewModel> _listViewController;
        /// <summary>
        /// Stays null until the data source first calls GetKundenKategorien, yet Add, Remove and
        /// SaveChanges dereference it.
        /// </summary>
        private KundenKategorienModel _kundenKategorienModel;

        public KundenKategorienController(IListViewController<KundenKategorieItemViewModel> listViewController, IKundenKategorienDataGateway dataGateway)
        {

            _listViewController = listViewController;
            _dataGateway = dataGateway;
            // A method reference is passed, so loading runs whenever the data source requests
            // data, not at construction.
            _listViewController.DataSource = new ObservableDataSource<KundenKategorieItemViewModel>(GetKundenKategorien);
            _kundenKategorienViewModel = new KundenKategorienViewModel(_listViewController.ViewModel,
                new KundenKategorienCommands(this));
        }

        /// <summary>
        /// Saves the recorded changes, then reloads from the gateway. When saving fails, nothing is
        /// reloaded, so the unsaved edits stay in the grid.
        /// </summary>
        public bool SaveChanges()
        {
            bool result = _dataGateway.Save(_kundenKategorienModel.GetChanges());
            if (result)
            {
                _listViewController.RefreshData();
            }
            return result;
        }

        public void AddKundenKategorie()
        {
            var kategorie = _kundenKategorienModel.AddEmpty();
            // The new row shares the current model, so typing its name is recorded as a change.
            _listViewController.Add(new KundenKategorieItemViewModel(_kundenKategorienModel, kategorie));
        }

        public void Remove(IList<KundenKategorieItemViewModel> itemsToRemove)
        {
            foreach (var item in itemsToRemove)
            {
                // The category is dropped from the model by key before its row is removed.
                _kundenKategorienModel.Remove(item.Id);
                _listViewController.Remove(item);
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _listViewController.RefreshData();
        }

        private IEnumerable<KundenKategorieItemViewModel> GetKundenKategorien()
        {
            // Each load replaces the model, so unsaved changes and rows still bound to the old
            // model no longer count toward a save.
            _kundenKategorienModel = new KundenKategorienModel(_dataGateway.GetAll());

            // Select is lazy: rows are created when the data source enumerates the result.
            return _kundenKategorienModel.Select(x => new KundenKategorieItemViewModel(_kundenKategorienModel, x));
        }

        public override IViewModel ContentViewModel
        {
            get
            {
                return _kundenKategorienViewModel; 
            }
        }
    }
}
