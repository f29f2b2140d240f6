/*
 * Code-behind for the license register and edit dialog. It creates the view model for the given
 * edit mode and gives it a reference to this window. If the view model has no CloseAction, it
 * assigns one that closes the dialog with DialogResult true.
 */
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Window
{
    /// <summary>
    /// 顔認証環境設定　ライセンス登録・編集ウィンドウ
    /// </summary>
    public partial class WindowLicenseEdit : Calbevia.Plugins.FaceMatching.Common.BaseWindow
    {
        public WindowLicenseEditViewModel vm;
        public WindowLicenseEdit(WindowLicenseEditViewModel.EditModeType type)
        {
            this.InitializeComponent();
            vm = new WindowLicenseEditViewModel(type);
            // The view model is handed this window before the DataContext is set.
            vm.View = this;
            this.DataContext = vm;

            if(vm.CloseAction == null)
            {
                vm.CloseAction = new Action(() => {
                    this.DialogResult = true;
                    this.Close();
                });
            }
        }
    }
}
