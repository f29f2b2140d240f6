/*
 * Adapts two delegates to ICommand for WPF bindings; with no CanExecuteHandler the command is
 * enabled.
 */
using System;
using System.Windows.Input;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// Command that runs ExecuteHandler when CanExecuteHandler (when set) allows it.
	/// </summary>
	public class DelegateCommand : ICommand
	{
		public Action<object> ExecuteHandler { get; set; }

		public Func<object, bool> CanExecuteHandler { get; set; }

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return this.CanExecuteHandler == null || this.CanExecuteHandler(parameter);
		}

		public void Execute(object parameter)
		{
			this.ExecuteHandler?.Invoke(parameter);
		}

		/// <summary>
		/// Bindings ask CanExecute again only when this event is raised, so call it whenever the
		/// handler's answer may change.
		/// </summary>
		public void RaiseCanExecuteChanged()
		{
			this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
