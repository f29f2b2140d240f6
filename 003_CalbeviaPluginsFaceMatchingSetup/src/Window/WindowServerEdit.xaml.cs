/*
 * Code-behind for the DB server register and edit dialog. It creates the view model for the given
 * edit mode, passes it this window as View, and binds it. If no CloseAction exists, it assigns one
 * that closes the dialog with DialogResult true.
 */
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Window
{
    /// <summary>
    /// 顔認証環境設定　DBサーバ登録・編集ウィンドウ
    /// </summary>
    public partial class WindowServerEdit : Calbevia.Plugins.FaceMatching.Common.BaseWindow
    {
        public WindowServerEditViewModel vm;
        public WindowServerEdit(WindowServerEditViewModel.EditModeType type)
        {
            this.InitializeComponent();
            vm = new WindowServerEditViewModel(type);
            // The view model receives its reference to this window before it becomes the
            // DataContext.
            vm.View = this;
            this.DataContext = vm;

            if (vm.CloseAction == null)
            {
                vm.CloseAction = new Action(() => {
                    this.DialogResult = true;
                    this.Close();
                });
            }

        }
    }
}
