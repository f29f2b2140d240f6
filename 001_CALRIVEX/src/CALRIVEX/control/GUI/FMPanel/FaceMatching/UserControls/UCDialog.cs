using System.Windows;
using System.Windows.Controls;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls
{
	/// <summary>
	/// A small message dialog: an exclamation icon, the messages and one button that closes it.
	/// </summary>
	public class UCDialog : Window
	{
		private readonly TextBlock _icon = new TextBlock { Text = "!", FontSize = 24, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 12, 0), Visibility = Visibility.Collapsed };
		private readonly TextBlock _message = new TextBlock { TextWrapping = TextWrapping.Wrap, MaxWidth = 360 };
		private readonly Button _button = new Button { MinWidth = 80, IsDefault = true, IsCancel = true, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };

		public UCDialog()
		{
			this.SizeToContent = SizeToContent.WidthAndHeight;
			this.ResizeMode = ResizeMode.NoResize;
			this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			this._button.Click += (sender, args) => this.Close();
			StackPanel line = new StackPanel { Orientation = Orientation.Horizontal };
			line.Children.Add(this._icon);
			line.Children.Add(this._message);
			StackPanel page = new StackPanel { Margin = new Thickness(12) };
			page.Children.Add(line);
			page.Children.Add(this._button);
			this.Content = page;
		}

		/// <summary>
		/// Adds a line to the message, after clearing it first when clear is set.
		/// </summary>
		public void AddMessage(string message, bool clear)
		{
			this._message.Text = clear || string.IsNullOrEmpty(this._message.Text) ? message : this._message.Text + "\n" + message;
		}

		public void SetBtnName(string caption)
		{
			this._button.Content = caption;
		}

		public void ExcIconVisibility(Visibility visibility)
		{
			this._icon.Visibility = visibility;
		}
	}
}
