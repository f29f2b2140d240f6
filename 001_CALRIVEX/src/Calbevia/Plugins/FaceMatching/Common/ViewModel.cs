using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// Base of the view models: property change notification for the bindings, and the view that
	/// owns the message boxes a view model opens.
	/// </summary>
	public class ViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public DependencyObject View { get; set; }

		protected void RaisePropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void RaiseCanExecuteChanged(ICommand command)
		{
			(command as DelegateCommand)?.RaiseCanExecuteChanged();
		}
	}
}
