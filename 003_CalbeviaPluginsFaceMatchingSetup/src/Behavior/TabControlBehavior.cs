/*
 * Attached behavior that, when its flag becomes true on a TabControl, selects the first TabItem in
 * Items whose Visibility is Visible. A view model can bind the flag to force a valid selection
 * after hiding the current tab. The change callback is the only place the selection is touched.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Behavior
{
    /// <summary>
    /// TabControlの表示関連をカスタムするためのビヘイビア
    /// </summary>
    public static class TabControlBehavior
    {
        #region SelectFirstVisibleItem添付プロパティ

        /// <summary>
        /// Visility状態を監視しているプロパティ
        /// </summary>
        public static readonly DependencyProperty SelectFirstVisibleItemProperty =
            DependencyProperty.RegisterAttached(
                "SelectFirstVisibleItem",
                typeof(Boolean),
                typeof(TabControlBehavior),
                new PropertyMetadata(false, SelectFirstVisibleItemChanged)
            );

        public static Boolean GetSelectFirstVisibleItem(DependencyObject obj)
        {
            return (Boolean)obj.GetValue(SelectFirstVisibleItemProperty);
        }

        public static void SetSelectFirstVisibleItem(DependencyObject obj, Boolean value)
        {
            obj.SetValue(SelectFirstVisibleItemProperty, value);
        }

        /// <summary>
        /// 値変更時の処理
        /// 選択状態であるタブがHiddenになった時に、最初にVisibleなタブのTabItemを選択状態にします
        /// ※ MVVM制限でTabItemContainerStyleを指定しなければIsSelectedのバインド指定できないため。
        /// </summary>
        /// <param name="sender">本プロパティを宣言したコントロール</param>
        /// <param name="evt">RaisePropertyChangeの情報</param>
        private static void SelectFirstVisibleItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs evt)
        {
            // Attaching the property to anything other than a TabControl is ignored. WPF calls
            // this callback only when the value actually changes, so the binding must go back to
            // false before another true can reselect.
            var cntl = sender as TabControl;
            if (cntl == null) return;

            if ((Boolean)evt.NewValue)
            {
                foreach (var i in cntl.Items)
                {
                    // Entries that are not TabItem objects are skipped, such as data objects
                    // supplied through ItemsSource, so such a control gets no selection change.
                    var item = i as TabItem;
                    if (item != null && item.Visibility == Visibility.Visible)
                    {
                        item.IsSelected = true;
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
