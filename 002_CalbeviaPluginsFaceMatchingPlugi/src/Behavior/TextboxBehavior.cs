/*
 * Adds an attached integer property, MaxNumValue, to WPF text boxes that keeps their text a whole
 * number from 0 to the limit. Setting the limit attaches three handlers. Typed input is screened
 * per character, the finished text is clamped after each change, and the Up and Down keys step the
 * value with wrap-around. Every value the code writes is zero-padded to the box's MaxLength.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Behavior
{
    public static class TextboxBehavior
    {

        /// <summary>
        /// The default is 0. WPF calls MaxNumValueChanged only when the value really changes, so a
        /// box that is only ever given 0 gets no handlers.
        /// </summary>
        public static readonly DependencyProperty MaxNumValueProperty = DependencyProperty.RegisterAttached(
            "MaxNumValue", typeof(int), typeof(TextboxBehavior), new PropertyMetadata(0, MaxNumValueChanged));

        public static int GetMaxNumValue(DependencyObject obj)
        {
            return (int)obj.GetValue(MaxNumValueProperty);
        }

        public static void SetMaxNumValue(DependencyObject obj, int value)
        {
            // The setter clamps negative limits to 0, and the handlers treat the limit as the top
            // of the range.
            if (value < 0) value = 0;
            obj.SetValue(MaxNumValueProperty, value);
        }


        private static void MaxNumValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs evt)
        {
            TextBox textbox = sender as TextBox;
            if (textbox == null) return;

            // Removed first, so a limit that changes again leaves one handler of each.
            textbox.TextChanged -= OnTextChanged;
            textbox.PreviewTextInput -= OnPreviewTextInput;
            textbox.PreviewKeyDown -= OnPreviewKeyDown;
            textbox.TextChanged += OnTextChanged;
            textbox.PreviewTextInput += OnPreviewTextInput;
            textbox.PreviewKeyDown += OnPreviewKeyDown;
        }

        private static void OnTextChanged(object sender, TextChangedEventArgs e)
        {

            TextBox textbox = sender as TextBox;
            // Empty text is left alone, so the user can clear the box without it snapping to 0.
            if (textbox == null || string.IsNullOrEmpty(textbox.Text)) return;
            int iValue;
            if (int.TryParse(textbox.Text, out iValue))
            {

                int nMaxValue = GetMaxNumValue(textbox);
                if (iValue > nMaxValue)
                {
                    // For example, with a limit of 50 and MaxLength 3, the text "75" becomes
                    // "050". The assignment raises TextChanged again, and the new value is then in
                    // range.
                    textbox.Text = nMaxValue.ToString(StringFormat(textbox));
                    e.Handled = true;
                }
                else if (iValue < 0)
                {
                    textbox.Text = 0.ToString(StringFormat(textbox));
                    e.Handled = true;
                }
            }
            else
            {
                // Text that does not parse as an int, including digits too long for int, is
                // replaced with 0 in the padded format.
                textbox.Text = 0.ToString(StringFormat(textbox));
                e.Handled = true;
            }
        }

        private static void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null)
            {
                int iValue;
                // Only the characters just typed are checked, not the whole resulting text. A
                // non-digit such as "-" is blocked, while a number that grows too large is caught
                // later by OnTextChanged.
                if (!int.TryParse(e.Text, out iValue))
                {
                    e.Handled = true;
                    return;
                }
                
                int nMaxValue = GetMaxNumValue(textbox);
                // Each typed chunk is compared with the limit on its own. With a limit of 3,
                // typing "5" is refused, but "1" then "2" passes here.
                if (iValue > nMaxValue)
                {
                    e.Handled = true;
                }
            }
        }

        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null)
            {
                
                if (e.Key == Key.Up)
                {
                    int iValue;
                    if (int.TryParse(textbox.Text, out iValue))
                    {
                        
                        iValue++;
                        

                        int nMaxValue = GetMaxNumValue(textbox);
                        if (iValue > nMaxValue)
                        {
                            // Up wraps past the limit to 0. With a limit of 23, "23" becomes "00"
                            // when MaxLength is 2.
                            iValue = 0;
                        }
                        textbox.Text = iValue.ToString(StringFormat(textbox));
                    }
                }
                else if (e.Key == Key.Down)
                {
                    int iValue;
                    if (int.TryParse(textbox.Text, out iValue))
                    {
                        
                        iValue--;
                        

                        if (iValue < 0)
                        {
                            // Down wraps below 0 to the limit, so with a limit of 23, "0" becomes
                            // "23".
                            iValue = GetMaxNumValue(textbox);
                        }
                        textbox.Text = iValue.ToString(StringFormat(textbox));
                    }
                }
            }
        }

        private static string StringFormat(TextBox tb)
        {
            string str = string.Empty;
            // Builds one "0" per allowed character as a custom numeric format, which pads with
            // leading zeros. For MaxLength 3, the value 7 becomes "007". When MaxLength is 0 the
            // format is empty, and ToString gives plain digits.
            for (int i = 0; i < tb.MaxLength; i++)
            {
                str += "0";
            }
            return str;
        }
    }
}
