/*
 * Runs a single settings window that binds to a MainWindowViewModel and moves setting data between
 * that view model and four user controls: connections, general, user management and license
 * registration. CreateInstance builds at most one window at a time, owned by and centered on the
 * application's main window. It clears the static reference when that window closes. The
 * constructor gives the view model two callbacks, SetSettingData and GetSettingData, before
 * calling LoadData, so the view model can ask the window to fill its controls or read them back.
 * DataModifiedEventHandler sets the view model's DataModified flag.
 */
using System;
using System.Windows;
using Calbevia.Plugins.FaceMatching.SetupWindow.UserControls;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : BaseWindow
    {
        //*********************************************
        // Singleton pattern
        //*********************************************
        private static MainWindow _Instance;
        public static MainWindow Instance
        {
            get { return _Instance; }
        }
        public static void CreateInstance()
        {
            // A call while a window is already open changes nothing. Callers reach the live window
            // through Instance, which is null before the first call and again after the window
            // closes.
            if (_Instance == null)
            {
                _Instance = new MainWindow();

                _Instance.Owner = Application.Current.MainWindow;
                _Instance.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

                _Instance.Closed += (object sender, EventArgs args) =>
                {
                    // Resetting to null lets the next CreateInstance build a new window, because a
                    // closed WPF window cannot be shown again.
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
        private MainWindow()
        {
            InitializeComponent();

            this.DataContext = this.vm;

            // Both callbacks are assigned before LoadData runs, so the view model already holds
            // them while it loads.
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
            // The null check keeps the handler harmless if the view model is absent.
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
            // Each control fills itself from the registered values in turn. GetSettingData reads
            // the same four controls back in the same order.
            this.ucConnectionsSetting.SetSettingData();
            this.ucGeneralSetting.SetSettingData();
            this.ucUserManagement.SetSettingData();
            this.ucLicenseRegistration.SetSettingData();
        }

        /// <summary>
        /// Change value to people who want to register on window.
        /// </summary>
        public void GetSettingData()
        {
            this.ucConnectionsSetting.GetSettingData();
            this.ucGeneralSetting.GetSettingData();
            this.ucUserManagement.GetSettingData();
            this.ucLicenseRegistration.GetSettingData();
        }
 
    }
}
