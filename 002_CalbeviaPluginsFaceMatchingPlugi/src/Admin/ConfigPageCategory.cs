/*
 * A WinForms page for editing one face category. FillContent loads the name and a colour, stored
 * as a signed ARGB integer in text, from a platform item. The colour button sets only the colour
 * circle. The apply button runs Save, which packs the circle's colour back into CategoryColor,
 * checks the name and raises ConfigurationChangedByUser. CategoryColor follows the circle only
 * after FillContent or Save, so a colour picked but not applied is not in it.
 */
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;
using System;
using System.Windows.Forms;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    public partial class ConfigPageCategory : UserControl
    {
        /// <summary>
        /// Raised only from Save, after the name check passes.
        /// </summary>
        internal event EventHandler ConfigurationChangedByUser;
        internal string CategoryName
        {
            get { return CategoryName1.Text; }
            set { CategoryName1.Text = value; }
        }

        internal string CategoryColor
        {
            get { return categoryColor; }
            set { categoryColor = value; }
        }

        private string categoryColor;

        internal void FillContent(VideoOS.Platform.Item item)
        {
            if (item.Properties.ContainsKey("CategoryName"))
            {
                this.CategoryName1.Text = item.Properties["CategoryName"];
            }

            if (item.Contains("CategoryColor"))
            {
                // Text that is not an Int32 leaves color at 0, which shows as transparent black.
                int color = 0;
                Int32.TryParse(item.Properties["CategoryColor"],out color);
                this.CategoryColor = color.ToString();
                // Unpacks the ARGB bytes from the signed value: -16776961 (0xFF0000FF) gives
                // a=255, r=0, g=0, b=255, opaque blue.
                byte a = (byte)((color & 0xFF000000) >> 24 & 0xFF);
                byte r = (byte)((color & 0x00FF0000) >> 16 & 0xFF);
                byte g = (byte)((color & 0x0000FF00) >> 8 & 0xFF);
                byte b = (byte)(color & 0x000000FF);
       
                this.colorCircle.BackColor = System.Drawing.Color.FromArgb(a,r,g,b);
            }
           
        }
      
        //　カテゴリーの順序を格納する
        private System.Collections.Generic.SortedList<int, CALRIVEX.control.GUI.FMPanel.FaceMatching.FaceCategoryDetail>
            m_sortList = new System.Collections.Generic.SortedList<int, CALRIVEX.control.GUI.FMPanel.FaceMatching.FaceCategoryDetail>();


        public ConfigPageCategory()
            {
                InitializeComponent();

            this.label1.Text = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.Categories;
            this.CategoryNameLabel1.Text = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.CategoriesName;
            this.ColorLabel2.Text = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.CategoriesColor;
        }

            /// <summary>
            /// ユーザーコントロールを初期化する
            /// </summary>
            internal void ClearUserControl()
            {
                // Leaves CategoryColor as it was; the next Save or FillContent rewrites it.
                this.CategoryName1.Text = "";
                this.colorCircle.BackColor = System.Drawing.Color.Transparent;
            }
           

            private void applyButton_Click(object sender, EventArgs e)
            {
                // A failed Save has already shown its own error dialog.
                if (!Save())
                {
                    return;
                }

                UCDialog ucd =
                    new UCDialog();
                ucd.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_SRV_PARAM_SAVED, false);
                ucd.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
                ucd.ExcIconVisibility(System.Windows.Visibility.Visible);
            
                // Modal: returns once the dialog's one button closes it.
                ucd.ShowDialog();
            }

            private void colorSelectButton_Click(object sender, EventArgs e)
            {
                try
                {
                    var cd = new ColorDialog();
                    cd.AllowFullOpen = true;
                    // The dialog starts on the current colour; cancelling leaves the circle
                    // unchanged.
                    cd.Color = colorCircle.BackColor;
                    cd.SolidColorOnly = false;

                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        this.colorCircle.BackColor = cd.Color;
                    }
                }
                catch
                {
                    ;
                }
            }


        private bool Save()
        {
            // ""チェック
            string categoryName = CategoryName1.Text;

            // Packs the circle's bytes into one int. A of 128 or more lands in the sign bit, so
            // opaque blue (255,0,0,255) gives -16777216 + 255 = -16776961, the value FillContent
            // unpacks.
            int a = colorCircle.BackColor.A<<24;
            int r = colorCircle.BackColor.R<<16;
            int g = colorCircle.BackColor.G<<8;
            int b = colorCircle.BackColor.B;

            // Set before the name check, so CategoryColor changes even when Save then fails.
            this.CategoryColor = (a + r + g + b).ToString();

            // An empty name shows an input error dialog and stops before
            // ConfigurationChangedByUser is raised.
            if (string.IsNullOrEmpty(categoryName))
            {
                string errMsg = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.COM_MSG_CAPTION_INPUTERR;
                string errBtnMsg = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045;
                CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCDialog ucd =
                    new CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCDialog();
                ucd.AddMessage(errMsg, false);
                ucd.SetBtnName(errBtnMsg);
                ucd.ExcIconVisibility(System.Windows.Visibility.Visible);
                ucd.ShowDialog();
                return false;
            }

          

            // IsDirtyフラグON
            this.OnUserChange(null, null);
            return true;
        }

        /// <summary>
        /// Raises ConfigurationChangedByUser with this control as the sender; the sender and e
        /// passed in are not used.
        /// </summary>
        private void OnUserChange(object sender, EventArgs e)
        {
            if (ConfigurationChangedByUser != null)
                ConfigurationChangedByUser(this, new System.EventArgs());
        }

        

    }
}
