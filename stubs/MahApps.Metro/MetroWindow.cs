// Stand-in for MahApps.Metro: its MetroWindow and the XAML namespace that maps it, nothing else.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
	/// <summary>
	/// A window whose title bar can be hidden.
	/// </summary>
	public class MetroWindow : Window
	{
		public static readonly DependencyProperty ShowTitleBarProperty =
			DependencyProperty.Register("ShowTitleBar", typeof(bool), typeof(MetroWindow), new PropertyMetadata(true));

		public bool ShowTitleBar
		{
			get { return (bool)this.GetValue(ShowTitleBarProperty); }
			set { this.SetValue(ShowTitleBarProperty, value); }
		}
	}
}
