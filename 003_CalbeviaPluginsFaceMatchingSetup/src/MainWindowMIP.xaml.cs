/*
 * Runs a single settings window bound to a MainWindowViewModel, with only the license registration
 * control exchanging setting data with that view model. CreateInstance builds at most one window
 * at a time, owned by and centered on the application's main window. The static reference is
 * cleared when the window closes. The constructor gives the view model the SetSettingData and
 * GetSettingData callbacks before LoadData, so the view model can have the control filled or read
 * back. DataModifiedEventHandler sets the view model's DataModified flag.
 */
using System;
using System.Windows;
using Calbevia.Plugins.FaceMatching.SetupWindow.UserControls;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow
{
    /// <summary>
    /// MainWindowMIP.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindowMIP : BaseWindow
    {
        //*********************************************
        // Singleton pattern
        //*********************************************
        private static MainWindowMIP _Instance;
        public static MainWindowMIP Instance
        {
            get { return _Instance; }
        }
        public static void CreateInstance()
        {
            // While a window is open this call does nothing. Instance stays null until the first
            // call and again after the window closes.
            if (_Instance == null)
            {
                _Instance = new MainWindowMIP();

                _Instance.Owner = Application.Current.MainWindow;
                _Instance.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

                _Instance.Closed += (object sender, EventArgs args) =>
                {
                    // Clearing the reference lets a later CreateInstance build a fresh window,
                    // since a closed WPF window cannot be reopened.
                    _Instance = null;
                };
            }
        }
        
        //*********************************************
        // ViewModel
        //*********************************************
        private MainWindowViewModel vm = new MainWindowViewModel();

        //*********************************************
        // Constructor
        //*********************************************
        private MainWindowMIP()
        {
            InitializeComponent();

            this.DataContext = this.vm;

            // The callbacks are wired before LoadData so the view model holds them during loading.
            this.vm.SetSettingDataAction = new Action(SetSettingData);
            this.vm.GetSettingDataAction = new Action(GetSettingData);

            this.vm.LoadData();
        }

        //*********************************************
        // Public Property
        //*********************************************
        public Func<bool> FuncIsExistPluginControl
        {
            get { return this.vm.FuncIsExistPluginControl; }
            set { this.vm.FuncIsExistPluginControl = value; }
        }

        //*********************************************
        // Event Handler
        //*********************************************
        private void DataModifiedEventHandler(object sender, EventArgs args)
        {
            if (this.vm != null)
            {
                this.vm.DataModified = true;
            }
        }


        //*********************************************
        // Public Method
        //*********************************************
        /// <summary>
        /// Registered value is display on window.
        /// </summary>
        public void SetSettingData()
        {
            // Only the license registration control is filled here. The other setting controls are
            // not part of this window's data exchange.
            this.ucLicenseRegistration.SetSettingData();
        }

        /// <summary>
        /// Change value to people who want to register on window.
        /// </summary>
        public void GetSettingData()
        {
            this.ucLicenseRegistration.GetSettingData();
        }

    }
}
