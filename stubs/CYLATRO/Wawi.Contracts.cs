// Stand-in for the program's list view, controller, view and dialog contracts, with the list view the shell hands in.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Contracts.ListView
{
    public interface IListViewModel<T>
    {
        ObservableCollection<T> Rows { get; }
    }

    public interface IListViewController<T>
    {
        ObservableDataSource<T> DataSource { get; set; }

        IListViewModel<T> ViewModel { get; }

        void RefreshData();

        void Add(T item);

        void Remove(T item);
    }

    public class ListViewController<T> : IListViewController<T>, IListViewModel<T>
    {
        public ObservableDataSource<T> DataSource { get; set; }

        public IListViewModel<T> ViewModel
        {
            get { return this; }
        }

        public ObservableCollection<T> Rows
        {
            get { return DataSource.Data; }
        }

        public void RefreshData()
        {
            DataSource.Refresh();
        }

        public void Add(T item)
        {
            Rows.Add(item);
        }

        public void Remove(T item)
        {
            Rows.Remove(item);
        }
    }
}

namespace CYLATRO.Wawi.Contracts.Mvcvm.View
{
    public interface IViewFor<TViewModel>
    {
    }
}

namespace CYLATRO.Wawi.Contracts.Mvcvm.Controller
{
    public interface IWawiContentController
    {
        IViewModel ContentViewModel { get; }

        void Initialize();
    }

    public abstract class WawiContentControllerBase<TViewModel> : IWawiContentController
    {
        public abstract IViewModel ContentViewModel { get; }

        public void Initialize()
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }
    }
}

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    public interface IDialogController
    {
        HeaderInformation HeaderInformation { get; }

        IList<DialogCommandViewModel> DialogCommands { get; }

        IViewModel ContentViewModel { get; }

        void InitializeContent();
    }

    public class HeaderInformation
    {
        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string DocumentationLink { get; set; }
    }

    public class DialogCommandViewModel
    {
        private DialogCommandViewModel(string caption, ICommand command)
        {
            Caption = caption;
            Command = command;
        }

        public string Caption { get; }

        public ICommand Command { get; }

        public static DialogCommandViewModel OkCommand(ICommand command)
        {
            return new DialogCommandViewModel("OK", command);
        }

        public static DialogCommandViewModel CancelCommand()
        {
            return new DialogCommandViewModel("Abbrechen", null);
        }
    }

    public abstract class DialogController<TContentController> : IDialogController
        where TContentController : IWawiContentController
    {
        protected DialogController(TContentController dialogContentController)
        {
            DialogContentController = dialogContentController;
        }

        public TContentController DialogContentController { get; }

        public HeaderInformation HeaderInformation { get; } = new HeaderInformation();

        public IList<DialogCommandViewModel> DialogCommands { get; } = new List<DialogCommandViewModel>();

        public IViewModel ContentViewModel
        {
            get { return DialogContentController.ContentViewModel; }
        }

        public void InitializeContent()
        {
            DialogContentController.Initialize();
        }
    }
}

namespace CYLATRO.Wawi.Contracts.KundenKategorien
{
    public interface IKundenKategorienDialogController : IDialogController
    {
        bool SaveChanges();
    }
}
