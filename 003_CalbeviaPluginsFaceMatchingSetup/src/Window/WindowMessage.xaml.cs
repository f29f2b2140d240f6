/*
 * Code-behind for a message dialog of the given WindowType. It creates its view model, binds it as
 * the DataContext, and supplies a CloseAction that ends the dialog with DialogResult true. Callers
 * such as ShowRestartMessage construct the dialog first, then set its text before calling
 * ShowDialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Window
{
    /// <summary>
    /// 顔認証環境設定　メッセージウィンドウ
    /// </summary>
    public partial class WindowMessage : Calbevia.Plugins.FaceMatching.Common.BaseWindow
    {
        public ViewModel.WindowMessageViewModel vm;
        public WindowMessage(ViewModel.WindowMessageViewModel.WindowType type)
        {
            this.InitializeComponent();
            vm = new ViewModel.WindowMessageViewModel(type);
            this.DataContext = vm;

            if (vm.CloseAction == null)
            {
                vm.CloseAction = new Action(() =>
                {
                    this.DialogResult = true;
                    this.Close();
                });
            }

        }

        /// <summary>
        /// Message and WindowTitle only pass values through to the view model, so the text shown
        /// comes from the bindings on vm.
        /// </summary>
        public string Message
        {
            get
            {
                return vm.Message;
            }
            set
            {
                vm.Message = value;
            }
        }
        public string WindowTitle
        {
            get
            {
                return vm.WindowTitle;
            }
            set
            {
                vm.WindowTitle = value;
            }
        }

    }
}
