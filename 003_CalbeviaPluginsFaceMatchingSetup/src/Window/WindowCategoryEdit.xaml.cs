/*
 * Code-behind for the category register and edit dialog. It builds a view model for the given edit
 * mode and makes it the DataContext. If the view model has no CloseAction yet, it assigns one that
 * sets DialogResult to true and closes the window.
 */
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Window
{
    /// <summary>
    /// 顔認証環境設定　カテゴリ登録・編集ウィンドウ
    /// </summary>
    public partial class WindowCategoryEdit : Calbevia.Plugins.FaceMatching.Common.BaseWindow
    {
        public WindowCategoryEditViewModel vm;

        public WindowCategoryEdit(WindowCategoryEditViewModel.EditModeType type)
        {
            this.InitializeComponent();
            vm = new WindowCategoryEditViewModel(type);
            this.DataContext = vm;

            if (vm.CloseAction == null)
            {
                vm.CloseAction = new Action(() =>  {
                    // When the view model closes the window, ShowDialog in the caller returns
                    // true.
                    this.DialogResult = true;
                    this.Close();
                });
            }

        }

    }
}
