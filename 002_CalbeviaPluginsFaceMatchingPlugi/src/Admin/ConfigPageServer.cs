/*
 * Edits one face server entry. FillContent or ClearUserControl loads the fields, and the Test
 * button asks the server for its model, version and operation mode. The Apply button asks again,
 * checks the answer against the other stored servers, and raises ConfigurationChangedByUser only
 * when no rule refuses it. AskServer writes its answers into the value labels and _operationMode,
 * and CheckCanRegister reads them back, so on Apply the rules always use the latest answer.
 * _serverNo, set by FillContent, keeps the edited server out of its own comparison.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys;

using Resources = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    /// <summary>
    /// サーバ情報設定: a face server's name, address, port, people-search server name and
    /// encryption key, and the model, version and operation mode the server reports. The stored
    /// servers it is given are checked, as on the settings window's Connections page, before a
    /// server is applied.
    /// </summary>
    public partial class ConfigPageServer : UserControl
    {
        private const string MODELTYPE_ASF900 = "ASF900";
        private const string MODELTYPE_ASF950 = "ASF950";

        /// <summary>
        /// The caller's list, kept as given and read only when Apply runs, so servers added to it
        /// after construction are checked too.
        /// </summary>
        private readonly SortedList<int, FaceMatchingConfigDetailV4> _servers;
        /// <summary>
        /// Empty after ClearUserControl or when the item has no ServerNo key; CheckCanRegister
        /// leaves out the stored server whose ServerID equals it.
        /// </summary>
        private string _serverNo = string.Empty;
        /// <summary>
        /// The raw mode code from the item or the server. The rules compare this code, not the
        /// translated label text.
        /// </summary>
        private string _operationMode = string.Empty;

        internal event EventHandler ConfigurationChangedByUser;

        public ConfigPageServer(SortedList<int, FaceMatchingConfigDetailV4> servers)
        {
            InitializeComponent();
            _servers = servers;

            // 言語リソースで文字列を上書きする
            ServerSetupLabel.Text = Resources.Server;
            ServerNameLabel.Text = Resources.ServerName;
            ServerIPAddressLabel.Text = Resources.ServerIP;
            ServerPortLabel.Text = Resources.ServerPort;
            EncryptionKeyLabel.Text = Resources.ServerEncryptionKey;
            TestButton.Text = Resources.ServerTestButton;
            StatusLabel.Text = Resources.ServerStatus;
            ServerModelLabel.Text = Resources.ServerModel;
            ServerVersionLabel.Text = Resources.ServerVersion;
            OperationModeLabel.Text = Resources.ServerOpeMode;
            OKButton.Text = Resources.EditApply;
        }

        internal string ServerName
        {
            get { return ServerNameTextBox.Text; }
            set { ServerNameTextBox.Text = value; }
        }
        internal string ServerIPAddress { get { return ServerIPAddressTextBox.Text; } }
        internal string ServerPort { get { return ServerPortTextBox.Text; } }
        internal string PeopleSerachServerName { get { return PeopleSearchServerNameTextBox.Text; } }
        internal string EncrpytLey { get { return EncryptionKeyTextBox.Text; } }
        internal string DispServerModel1 { get { return ServerModelValueLabel.Text; } }
        internal string DispServerVersion1 { get { return ServerVersionValueLabel.Text; } }
        internal string DispOperationMode1 { get { return _operationMode; } }

        //サーバ情報を設定する
        internal void FillContent(VideoOS.Platform.Item item)
        {
            // Each field is set only when the item carries its key, so a missing key keeps
            // whatever the page showed before; call ClearUserControl first to start from blanks.
            // The people-search box is filled from the KnowWhoServerName property.
            if (item.Contains("ServerNo")) { _serverNo = item.Properties["ServerNo"]; }
            if (item.Contains("ServerName")) { ServerNameTextBox.Text = item.Properties["ServerName"]; }
            if (item.Contains("ServerIPAddress")) { ServerIPAddressTextBox.Text = item.Properties["ServerIPAddress"]; }
            if (item.Contains("ServerPort")) { ServerPortTextBox.Text = item.Properties["ServerPort"]; }
            if (item.Contains("KnowWhoServerName")) { PeopleSearchServerNameTextBox.Text = item.Properties["KnowWhoServerName"]; }
            if (item.Contains("encryptionKey")) { EncryptionKeyTextBox.Text = item.Properties["encryptionKey"]; }
            if (item.Contains("ServerModel")) { ServerModelValueLabel.Text = item.Properties["ServerModel"]; }
            if (item.Contains("ServerVersion")) { ServerVersionValueLabel.Text = item.Properties["ServerVersion"]; }
            if (item.Contains("OperationMode")) { ShowOperationMode(item.Properties["OperationMode"]); }
        }

        /// <summary>
        /// サーバ情報を初期化する
        /// </summary>
        internal void ClearUserControl()
        {
            _serverNo = string.Empty;
            ServerNameTextBox.Text = "";
            ServerIPAddressTextBox.Text = "";
            ServerPortTextBox.Text = "";
            PeopleSearchServerNameTextBox.Text = "";
            EncryptionKeyTextBox.Text = "";
            ServerModelValueLabel.Text = "";
            ServerVersionValueLabel.Text = "";
            StatusValueLabel.Text = "";
            ShowOperationMode("");
        }

        private void ShowOperationMode(string mode)
        {
            // Null is stored as empty, so the string comparisons here and in CheckCanRegister
            // never see null.
            _operationMode = mode ?? "";
            // Only "1" and "0" get translated names; any other code, empty included, leaves the
            // label blank while _operationMode still keeps it.
            OperationModeValueLabel.Text = _operationMode == "1" ? Resources.ServerOpeMode_UnRegistered : _operationMode == "0" ? Resources.ServerOpeMode_BlackList : "";
        }

        /// <summary>
        /// Asks the server for its model, version and operation mode; on failure they are cleared.
        /// </summary>
        private bool AskServer()
        {
            JsonUtil.SetCheckKey(ServerIPAddress);
            string moduleVersion, asfVersion, opeMode;
            int version;
            bool encrypt;
            // Only the returned flag decides success. On failure the model, version and mode
            // labels below are cleared and the status shows the failure text.
            bool answered = CameraInfo.GetServerEncryptValue(ServerIPAddress, ServerPort, out moduleVersion, out version, out encrypt, out asfVersion, out opeMode);
            // The interface version gives the model and version as on the settings window: 500
            // and above is ASF950, 450 gives ASF900 "4.00", anything below 200 "1.00".
            int level = new[] { 600, 500, 400, 300, 202, 200, 100 }.First(v => version >= v || v == 100);
            ServerModelValueLabel.Text = answered ? (level >= 500 ? MODELTYPE_ASF950 : MODELTYPE_ASF900) : "";
            // Dividing by the decimal 100m keeps exact hundredths, and the invariant culture keeps
            // "." as the separator whatever the user's locale.
            ServerVersionValueLabel.Text = answered ? (level / 100m).ToString("0.00", CultureInfo.InvariantCulture) : "";
            ShowOperationMode(answered ? opeMode : "");
            StatusValueLabel.Text = answered ? Resources.ConnectionTestOK : Resources.ConnectionTestNG;
            return answered;
        }

        /// <summary>
        /// The Connections page's rules against the other stored servers: an ASF900 cannot join an
        /// ASF950, and an ASF950 in mode "1" stands alone. Returns the refusal, or null.
        /// </summary>
        private string CheckCanRegister()
        {
            // Matching on _serverNo keeps an edited server from being checked against its own
            // stored entry.
            List<FaceMatchingConfigDetailV4> others = _servers.Values.Where(x => x.ServerID != _serverNo).ToList();
            // The rules are tried in order and the first whose condition holds decides; an ASF900
            // is judged only against ASF950s, whatever its mode.
            if (DispServerModel1 == MODELTYPE_ASF900)
            {
                return others.Any(x => x.ServerModel == MODELTYPE_ASF950) ? Resources.COM_MSG_TEXT_FACESERVER_COLLISION : null;
            }
            // From here the server is not an ASF900; next to any ASF900 it may not run in mode
            // "1".
            if (others.Any(x => x.ServerModel == MODELTYPE_ASF900))
            {
                return _operationMode == "1" ? Resources.COM_MSG_TEXT_FACESERVER_COLLISION_BMODE : null;
            }
            // Next to an ASF950 in mode "1" it must be in mode "1" too, so several mode-"1"
            // ASF950s may share the list.
            if (others.Any(x => x.ServerModel == MODELTYPE_ASF950 && x.OperationMode == "1"))
            {
                return _operationMode != "1" ? Resources.COM_MSG_TEXT_FACESERVER_COLLISION_AMODE : null;
            }
            // Otherwise mode "1" is refused whenever any other server exists. Example: one other
            // ASF950 in mode "0" and this one in mode "1" gives the BMODE message, while an empty
            // list gives null.
            return others.Count > 0 && _operationMode == "1" ? Resources.COM_MSG_TEXT_FACESERVER_COLLISION_BMODE : null;
        }

        private void TestButton_Click(object sender, EventArgs e)
        {
            AskServer();
        }

        /// <summary>
        /// OKボタン押下時のイベントハンドラ
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Asking again before checking makes the rules use what the server reports now, not
            // values loaded earlier; no answer gives the communication error and skips the rules.
            string error = AskServer() ? CheckCanRegister() : Resources.SERVER_COMMUNICATION_ERROR;
            if (error == null)
            {
                // Raised before the dialog opens, so subscribers have already taken the change
                // when the user reads the message.
                OnUserChange(null, null);
            }

            var dialog = new UCDialog();
            // The dialog opens on success and on refusal alike; a null error means success and
            // shows the saved text.
            dialog.AddMessage(error ?? CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_SRV_PARAM_SAVED, false);
            dialog.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
            dialog.ExcIconVisibility(Visibility.Visible);
            dialog.ShowDialog();
        }

        private void OnUserChange(object sender, EventArgs e)
        {
            if (ConfigurationChangedByUser != null)
            {
                ConfigurationChangedByUser(this, new EventArgs());
            }
        }
    }
}
