/*
 * Hosts a settings page whose one button pushes category information to the ASF servers through
 * ConfigPageCommon. It then shows or hides the button from the sync flag that the push stored.
 * Localized resource text replaces the designer's label and button captions.
 */
using System;
using System.Windows.Forms;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.PluginBase.Properties;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    /// <summary>
    /// カテゴリ情報設定
    /// </summary>
    public partial class ConfigPageCategoryInfo : UserControl
    {
        public ConfigPageCategoryInfo()
        {
            InitializeComponent();
            CommonSetup.SetupXmlConfig();

            lblTitle.Text = Resources.STR_CONFIG_CATEGORY_INFO_TITLE;
            btnSyncToASF.Text = Resources.STR_CONFIG_CATEGORY_INFO_SYNCBUTTON;
        }

        private void btnSyncToASF_Click(object sender, EventArgs e)
        {
            // カテゴリ情報をASFサーバに書き出す
            ConfigPageCommon.ExecSyncCategoryToASF();
            
            bool fSyncToASF = false;
            // When the stored flag cannot be read, it counts as false, so the button is hidden.
            if (!ConfigPageCommon.ReadSyncCategoryToASFInfo(out fSyncToASF))
            {
                fSyncToASF = false;
            }
            btnSyncToASF.Visible = fSyncToASF;
        }
    }
}
