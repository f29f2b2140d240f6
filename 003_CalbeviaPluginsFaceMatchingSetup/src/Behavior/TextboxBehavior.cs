/*
 * Three independent attached behaviors for TextBox: select all text on focus, move focus to
 * another control once the text reaches MaxLength, and filter typed or pasted text down to a
 * restricted set of printable ASCII characters. Each change callback first detaches its handlers
 * and reattaches them only for an enabling value, so toggling a property never stacks duplicate
 * handlers. Keyboard input and paste share one filtering helper, so both judge characters by the
 * same rule.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Behavior
{
    /// <summary>
    /// Textboxの入力制御をカスタムするためのビヘイビア
    /// </summary>
    public static class TextboxBehavior
    {
        #region IsSelectAllOnGotFocus添付プロパティ

        /// <summary>
        /// Set to true on a TextBox to have all its text selected each time it gains focus; setting
        /// false detaches the handler again.
        /// </summary>
        public static readonly DependencyProperty IsSelectAllOnGotFocusProperty =
            DependencyProperty.RegisterAttached(
                "IsSelectAllOnGotFocus",
                typeof(Boolean),
                typeof(TextboxBehavior),
                new PropertyMetadata(false, IsSelectAllOnGotFocusChanged)
            );

        public static Boolean GetIsSelectAllOnGotFocus(DependencyObject obj)
        {
            return (Boolean)obj.GetValue(IsSelectAllOnGotFocusProperty);
        }

        public static void SetIsSelectAllOnGotFocus(DependencyObject obj, Boolean value)
        {
            obj.SetValue(IsSelectAllOnGotFocusProperty, value);
        }

        private static void IsSelectAllOnGotFocusChanged(DependencyObject sender, DependencyPropertyChangedEventArgs evt)
        {
            var textbox = sender as TextBox;
            if (textbox == null) return;

            // ビヘイビアの二重適用による無駄な処理を避けるため、一度イベントを解除してから新しく適用する
            textbox.GotFocus -= OnGotFocus_IsSelectAllOnGotFocus;
            if ((Boolean)evt.NewValue)
            {
                textbox.GotFocus += OnGotFocus_IsSelectAllOnGotFocus;
            }
        }

        /// <summary>
        /// テキストボックスのフォーカス受領時に文字列を全選択状態にする。
        /// GotFocus指定するだけだと、フォーカス獲得時にフォーカスが残らないため、Invokeを使用している
        /// </summary>
        private static void OnGotFocus_IsSelectAllOnGotFocus(object sender, RoutedEventArgs e)
        {
            var textbox = sender as TextBox;
            if (textbox != null)
            {
                textbox.Dispatcher.BeginInvoke((Action)(() => { textbox.SelectAll(); }));
            }
        }
        #endregion

        //----------------------------------------------------------------
        #region MoveFocusToOnLengthMax添付プロパティ

        public static readonly DependencyProperty MoveFocusToOnLengthMaxProperty =
            DependencyProperty.RegisterAttached(
                "MoveFocusToOnLengthMax",
                typeof(Control),
                typeof(TextboxBehavior),
                new PropertyMetadata(null, MoveFocusToOnLengthMaxChanged)
            );

        public static Control GetMoveFocusToOnLengthMax(DependencyObject obj)
        {
            return (Control)obj.GetValue(MoveFocusToOnLengthMaxProperty);
        }

        public static void SetMoveFocusToOnLengthMax(DependencyObject obj, Control value)
        {
            obj.SetValue(MoveFocusToOnLengthMaxProperty, value);
        }

        private static void MoveFocusToOnLengthMaxChanged(DependencyObject sender, DependencyPropertyChangedEventArgs evt)
        {
            var textbox = sender as TextBox;
            if (textbox == null) return;

            // ビヘイビアの二重適用による無駄な処理を避けるため、一度イベントを解除してから新しく適用する
            textbox.TextChanged -= OnTextChanged_MoveFocusToOnLengthMax;
            // Any non-null control enables the handler; clearing the value to null removes it.
            if (evt.NewValue != null)
            {
                textbox.TextChanged += OnTextChanged_MoveFocusToOnLengthMax;
            }
        }

        /// <summary>
        /// テキストボックスに入力されている文字が最大文字数と等しくなったら、指定したコントロールにフォーカスを移動する
        /// </summary>
        private static void OnTextChanged_MoveFocusToOnLengthMax(object sender, RoutedEventArgs e)
        {
            var t = sender as TextBox;
            // The comparison is >=, so with MaxLength 4 the move fires on the fourth character and
            // again on any later change while the text stays at four or more characters.
            if (t.Text.Length >= t.MaxLength)
            {
                // The target is read from the textbox when the event fires, not captured when the
                // handler was attached, so a rebound target is used at once.
                var ctrl = GetMoveFocusToOnLengthMax(t);
                if (ctrl != null)
                {
                    // Focus is queued on the dispatcher so it runs after the current TextChanged
                    // processing finishes rather than inside it.
                    t.Dispatcher.BeginInvoke((Action)(() => { ctrl.Focus(); }));
                }
            }
        }
        #endregion

        //----------------------------------------------------------------
        #region InputOnlyAsciiEx添付プロパティ

        public static readonly DependencyProperty InputOnlyAsciiExProperty =
            DependencyProperty.RegisterAttached(
                "InputOnlyAsciiEx",
                typeof(Boolean),
                typeof(TextboxBehavior),
                new PropertyMetadata(false, InputOnlyAsciiExChanged)
            );

        public static Boolean GetInputOnlyAsciiEx(DependencyObject obj)
        {
            return (Boolean)obj.GetValue(InputOnlyAsciiExProperty);
        }

        public static void SetInputOnlyAsciiEx(DependencyObject obj, Boolean value)
        {
            obj.SetValue(InputOnlyAsciiExProperty, value);
        }

        /// <summary>
        /// Both keyboard composition and paste are hooked, because paste arrives through the
        /// DataObject pasting event, which PreviewTextInput does not cover.
        /// </summary>
        private static void InputOnlyAsciiExChanged(DependencyObject sender, DependencyPropertyChangedEventArgs evt)
        {
            var textbox = sender as TextBox;
            if (textbox == null) return;

            // ビヘイビアの二重適用による無駄な処理を避けるため、一度イベントを解除してから新しく適用する
            textbox.PreviewTextInput -= OnPreviewTextInput_InputOnlyAsciiEx;
            DataObject.RemovePastingHandler(textbox, OnAddPasting_InputOnlyAsciiEx);
            if ((Boolean)evt.NewValue)
            {
                textbox.PreviewTextInput += OnPreviewTextInput_InputOnlyAsciiEx;
                DataObject.AddPastingHandler(textbox, OnAddPasting_InputOnlyAsciiEx);
            }
        }

        /// <summary>
        /// Typed input is all-or-nothing: if any character of the composition would be filtered
        /// out, the whole composition is rejected, so an IME commit of "ab!" inserts nothing rather
        /// than "ab".
        /// </summary>
        private static void OnPreviewTextInput_InputOnlyAsciiEx(object sender, TextCompositionEventArgs e)
        {
            if (sender is TextBox && !string.IsNullOrEmpty(e.Text))
            {
                string filteredText = InputOnlyAsciiEx_GetFilteredString(e.Text);
                if (e.Text != filteredText)
                {
                    e.Handled = true;                               // 入力させない
                }
            }
        }

        private static void OnAddPasting_InputOnlyAsciiEx(object sender, DataObjectPastingEventArgs e)
        {
            if (sender is TextBox)
            {
                // Only Unicode text is inspected; a paste without that format returns here and
                // goes ahead unchanged.
                string pastingText = e.DataObject.GetData(DataFormats.UnicodeText) as string;
                if (pastingText == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(pastingText))
                {
                    // 貼り付け文字列から許可されない文字を取り除いた文字列に置き換える
                    string filteredText = InputOnlyAsciiEx_GetFilteredString(pastingText);
                    if (pastingText != filteredText)
                    {
                        // Unlike typing, pasting keeps the allowed characters, so "a%b" pastes as
                        // "ab". When nothing survives, the helper returns null and an empty string
                        // is pasted instead.
                        e.DataObject = new DataObject(DataFormats.UnicodeText, filteredText ?? string.Empty);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Tests each character on its own against both patterns and keeps it if it lies in
        /// printable ASCII 0x20–0x7E and is not one of the excluded symbols. Letters, digits, space
        /// and symbols such as # &amp; ( ) * + , - . / : ; ? and the double quote all pass. Returns
        /// null, not an empty string, when no character is kept, so callers must handle null.
        /// </summary>
        private static string InputOnlyAsciiEx_GetFilteredString(string target)
        {
            // Starts as null; string concatenation treats null as empty, so the first kept
            // character yields a one-character string.
            string returnStr = null;

            Char[] targetChar = target.ToCharArray();
            foreach (Char t in targetChar)
            {
                // 表示可能Ascii文字のみを残す
                if (Regex.IsMatch(t.ToString(), @"^[\x20-\x7E]+$"))
                {
                    // 表示可能文字の中から
                    if (Regex.IsMatch(t.ToString(), @"^[^!\$\%'<=>@\[\\\]\^_`\{\|\}~]+$"))
                    {
                        // ! $ % ' < = > @ [ \ ] ^ _ ` { | } ~以外だったら許可
                        returnStr += t.ToString();
                    }
                }
            }

            return returnStr;
        }
        #endregion
    }
}
