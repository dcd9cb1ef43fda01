// Stand-in for the framework's MVVM base classes: commands, view model base and an observable data source.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command
{
    public abstract class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);
    }

    public abstract class CommandBase<T> : CommandBase
    {
        public virtual bool CanExecute(T parameter)
        {
            return true;
        }

        public abstract void Execute(T parameter);

        public override bool CanExecute(object parameter)
        {
            return CanExecute((T)parameter);
        }

        public override void Execute(object parameter)
        {
            Execute((T)parameter);
        }
    }

    public class DelegateCommand : CommandBase
    {
        private readonly Action _action;

        public DelegateCommand(Action action)
        {
            _action = action;
        }

        public override void Execute(object parameter)
        {
            _action();
        }
    }
}

namespace CYLATRO.Mvvm.ViewModel
{
    public interface IViewModel
    {
    }

    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace CYLATRO.Mvvm.DataSource
{
    public class ObservableDataSource<T>
    {
        private readonly Func<IEnumerable<T>> _load;

        public ObservableDataSource(Func<IEnumerable<T>> load)
        {
            _load = load;
        }

        public ObservableCollection<T> Data { get; } = new ObservableCollection<T>();

        public void Refresh()
        {
            Data.Clear();
            foreach (var item in _load())
            {
                Data.Add(item);
            }
        }
    }
}
