/*
 * Shows a grid of permission check boxes, eight function rows by six user levels (0 to 5), as a
 * settings page in the plugin's administration tree. FillContent copies comma-separated flag lists
 * from an Item's properties into the check boxes. The Apply button runs Save, which copies every
 * check box into a string property and then raises ConfigurationChangedByUser; a modal
 * confirmation dialog follows. State lives in two places: the check boxes themselves, and the 48
 * string properties that Save fills from them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties;
using CALRIVEX;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.UI;
using Calbevia.Plugins.FaceMatching.SetupWindow;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    /// <summary>
    /// Derives from the platform's ItemNodeUserControl so it can be hosted as a node page. It keeps
    /// no reference to the Item passed to FillContent, so anything that must reach the Item goes
    /// through subscribers of ConfigurationChangedByUser.
    /// </summary>
    public class ConfigPageUserSetting : ItemNodeUserControl
    {
        #region Globals

        /// <summary>
        /// Raised by OnUserChange at the end of Save, with this control as sender. Being internal,
        /// it can only be subscribed to from the same assembly. With no subscriber, Apply still
        /// fills the properties and shows the dialog.
        /// </summary>
        internal event EventHandler ConfigurationChangedByUser;

        public ConfigPageUserSetting()
        {
            // Must stay first, because it creates every label, check box and the button. Setting
            // Text on any of them before this call would throw NullReferenceException.
            InitializeComponent();

            // Replaces designer placeholders such as "label1" and "level0" with SetupWindow
            // resource strings. label8 is the page title, FuncLabel1 heads the function column,
            // and LVLabel0 to LVLabel5 head the six level columns.
            label8.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementUserLevelSetup;
            FuncLabel1.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFunction;
            LVLabel0.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementLevel0;
            LVLabel1.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementLevel1;
            LVLabel2.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementLevel2;
            LVLabel3.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementLevel3;
            LVLabel4.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementLevel4;
            LVLabel5.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementLevel5;
            // One caption per function row, in the same top-to-bottom order as panel1 through
            // panel8.
            AlarmDispLabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncRTAlarm;
            FacemanageLabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncFaceRegist;
            AlarmSearchDipsLabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncDispSearchResult;
            DeleteAlramLbel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncDeleteAlarm;
            OutputAlaramListlabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncOutputAlarmList;
            PeopleSaerchDisplabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncPeopleSearch;
            PeploeHTMLLabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncOutputPeopleResult;
            AreaManageLabel.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.UserManagementFuncAreaRegist;
            // button1 is the Apply button, and its Click event runs applyButton_Click.
            button1.Text = global::Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.EditApply;
        }


        #endregion

        #region UserSetting

        /// <summary>
        /// Alarm display flags for levels 0 to 5. All 48 backing fields in this region start null.
        /// Within this class only Save assigns them, each to "TRUE" or "FALSE", so reading them
        /// before the first Apply yields null.
        /// </summary>
        private string alramDispLV0;
        internal string AlramDispLV0
        {
            get { return alramDispLV0; }
            set { alramDispLV0 = value; }
        }
        private string alramDispLV1;

        internal string AlramDispLV1
        {
            get { return alramDispLV1; }
            set { alramDispLV1 = value; }
        }
        private string alramDispLV2;

        internal string AlramDispLV2
        {
            get { return alramDispLV2; }
            set { alramDispLV2 = value; }
        }
        private string alramDispLV3;

        internal string AlramDispLV3
        {
            get { return alramDispLV3; }
            set { alramDispLV3 = value; }
        }
        private string alramDispLV4;

        internal string AlramDispLV4
        {
            get { return alramDispLV4; }
            set { alramDispLV4 = value; }
        }
        private string alramDispLV5;

        internal string AlramDispLV5
        {
            get { return alramDispLV5; }
            set { alramDispLV5 = value; }
        }

        /// <summary>
        /// Face registration flags for levels 0 to 5, copied from the FMLV check boxes in panel2.
        /// FillContent reads them from the "FaceRegistrations" key.
        /// </summary>
        private string faceManageLV0;
        internal string FaceManageLV0
        {
            get { return faceManageLV0; }
            set { faceManageLV0 = value; }
        }
        private string faceManageLV1;

        internal string FaceManageLV1
        {
            get { return faceManageLV1; }
            set { faceManageLV1 = value; }
        }
        private string faceManageLV2;

        internal string FaceManageLV2
        {
            get { return faceManageLV2; }
            set { faceManageLV2 = value; }
        }
        private string faceManageLV3;

        internal string FaceManageLV3
        {
            get { return faceManageLV3; }
            set { faceManageLV3 = value; }
        }
        private string faceManageLV4;

        internal string FaceManageLV4
        {
            get { return faceManageLV4; }
            set { faceManageLV4 = value; }
        }
        private string faceManageLV5;

        internal string FaceManageLV5
        {
            get { return faceManageLV5; }
            set { faceManageLV5 = value; }
        }

        /// <summary>
        /// Flags for the search-result display row, copied from the ASDLV check boxes. FillContent
        /// reads them from the "FaceSearchs" key.
        /// </summary>
        private string alarmSearchDispLV0;
        internal string AlarmSearchDispLV0
        {
            get { return alarmSearchDispLV0; }
            set { alarmSearchDispLV0 = value; }
        }
        private string alarmSearchDispLV1;

        internal string AlarmSearchDispLV1
        {
            get { return alarmSearchDispLV1; }
            set { alarmSearchDispLV1 = value; }
        }
        private string alarmSearchDispLV2;

        internal string AlarmSearchDispLV2
        {
            get { return alarmSearchDispLV2; }
            set { alarmSearchDispLV2 = value; }
        }
        private string alarmSearchDispLV3;

        internal string AlarmSearchDispLV3
        {
            get { return alarmSearchDispLV3; }
            set { alarmSearchDispLV3 = value; }
        }
        private string alarmSearchDispLV4;

        internal string AlarmSearchDispLV4
        {
            get { return alarmSearchDispLV4; }
            set { alarmSearchDispLV4 = value; }
        }
        private string alarmSearchDispLV5;

        internal string AlarmSearchDispLV5
        {
            get { return alarmSearchDispLV5; }
            set { alarmSearchDispLV5 = value; }
        }

        /// <summary>
        /// Alarm delete flags from the DALV row, matched by the "FaceAlarmDeletes" key in
        /// FillContent.
        /// </summary>
        private string deleteAlarmLV0;
        internal string DeleteAlarmLV0
        {
            get { return deleteAlarmLV0; }
            set { deleteAlarmLV0 = value; }
        }
        private string deleteAlarmLV1;

        internal string DeleteAlarmLV1
        {
            get { return deleteAlarmLV1; }
            set { deleteAlarmLV1 = value; }
        }
        private string deleteAlarmLV2;

        internal string DeleteAlarmLV2
        {
            get { return deleteAlarmLV2; }
            set { deleteAlarmLV2 = value; }
        }
        private string deleteAlarmLV3;

        internal string DeleteAlarmLV3
        {
            get { return deleteAlarmLV3; }
            set { deleteAlarmLV3 = value; }
        }
        private string deleteAlarmLV4;

        internal string DeleteAlarmLV4
        {
            get { return deleteAlarmLV4; }
            set { deleteAlarmLV4 = value; }
        }
        private string deleteAlarmLV5;

        internal string DeleteAlarmLV5
        {
            get { return deleteAlarmLV5; }
            set { deleteAlarmLV5 = value; }
        }

        /// <summary>
        /// Alarm list output flags from the OALV row, matched by the "FaceOutputSearchLists" key in
        /// FillContent.
        /// </summary>
        private string outputAlarmLV0;
        internal string OutputAlarmLV0
        {
            get { return outputAlarmLV0; }
            set { outputAlarmLV0 = value; }
        }
        private string outputAlarmLV1;

        internal string OutputAlarmLV1
        {
            get { return outputAlarmLV1; }
            set { outputAlarmLV1 = value; }
        }
        private string outputAlarmLV2;

        internal string OutputAlarmLV2
        {
            get { return outputAlarmLV2; }
            set { outputAlarmLV2 = value; }
        }
        private string outputAlarmLV3;

        internal string OutputAlarmLV3
        {
            get { return outputAlarmLV3; }
            set { outputAlarmLV3 = value; }
        }
        private string outputAlarmLV4;

        internal string OutputAlarmLV4
        {
            get { return outputAlarmLV4; }
            set { outputAlarmLV4 = value; }
        }
        private string outputAlarmLV5;

        internal string OutputAlarmLV5
        {
            get { return outputAlarmLV5; }
            set { outputAlarmLV5 = value; }
        }

        /// <summary>
        /// People search display flags from the PSDLV row, matched by the "PeopleSearchs" key in
        /// FillContent.
        /// </summary>
        private string peopleSearchDispLV0;
        internal string PeopleSearchDispLV0
        {
            get { return peopleSearchDispLV0; }
            set { peopleSearchDispLV0 = value; }
        }
        private string peopleSearchDispLV1;

        internal string PeopleSearchDispLV1
        {
            get { return peopleSearchDispLV1; }
            set { peopleSearchDispLV1 = value; }
        }
        private string peopleSearchDispLV2;

        internal string PeopleSearchDispLV2
        {
            get { return peopleSearchDispLV2; }
            set { peopleSearchDispLV2 = value; }
        }
        private string peopleSearchDispLV3;

        internal string PeopleSearchDispLV3
        {
            get { return peopleSearchDispLV3; }
            set { peopleSearchDispLV3 = value; }
        }
        private string peopleSearchDispLV4;

        internal string PeopleSearchDispLV4
        {
            get { return peopleSearchDispLV4; }
            set { peopleSearchDispLV4 = value; }
        }
        private string peopleSearchDispLV5;

        internal string PeopleSearchDispLV5
        {
            get { return peopleSearchDispLV5; }
            set { peopleSearchDispLV5 = value; }
        }

        /// <summary>
        /// People search result output flags from the PSHLV row, matched by the
        /// "PeopleSearchOutputResults" key in FillContent.
        /// </summary>
        private string peopleSearchResultLV0;
        internal string PeopleSearchResultLV0
        {
            get { return peopleSearchResultLV0; }
            set { peopleSearchResultLV0 = value; }
        }
        private string peopleSearchResultLV1;

        internal string PeopleSearchResultLV1
        {
            get { return peopleSearchResultLV1; }
            set { peopleSearchResultLV1 = value; }
        }
        private string peopleSearchResultLV2;

        internal string PeopleSearchResultLV2
        {
            get { return peopleSearchResultLV2; }
            set { peopleSearchResultLV2 = value; }
        }
        private string peopleSearchResultLV3;

        internal string PeopleSearchResultLV3
        {
            get { return peopleSearchResultLV3; }
            set { peopleSearchResultLV3 = value; }
        }
        private string peopleSearchResultLV4;

        internal string PeopleSearchResultLV4
        {
            get { return peopleSearchResultLV4; }
            set { peopleSearchResultLV4 = value; }
        }
        private string peopleSearchResultLV5;

        internal string PeopleSearchResultLV5
        {
            get { return peopleSearchResultLV5; }
            set { peopleSearchResultLV5 = value; }
        }

        /// <summary>
        /// Area registration flags from the AMLV row, matched by the "AreaRegistrations" key in
        /// FillContent.
        /// </summary>
        private string areaManageLV0;
        internal string AreaManageLV0
        {
            get { return areaManageLV0; }
            set { areaManageLV0 = value; }
        }
        private string areaManageLV1;

        internal string AreaManageLV1
        {
            get { return areaManageLV1; }
            set { areaManageLV1 = value; }
        }
        private string areaManageLV2;

        internal string AreaManageLV2
        {
            get { return areaManageLV2; }
            set { areaManageLV2 = value; }
        }
        private string areaManageLV3;

        internal string AreaManageLV3
        {
            get { return areaManageLV3; }
            set { areaManageLV3 = value; }
        }
        private string areaManageLV4;

        internal string AreaManageLV4
        {
            get { return areaManageLV4; }
            set { areaManageLV4 = value; }
        }
        private string areaManageLV5;

        internal string AreaManageLV5
        {
            get { return areaManageLV5; }
            set { areaManageLV5 = value; }
        }

        /// <summary>
        /// UserManage
        /// </summary>
        /// <param name="item"></param>
        internal void FillContent(Item item)
        {
            // 権限データの取得
            if(item.Contains("Alarms"))
            {
                // Each key is optional: when item.Contains returns false, that row's check boxes
                // keep whatever state they already had. A present value is split on commas, and
                // entries 0 to 5 map to levels 0 to 5. Only an exact "1" checks a box, so "0",
                // "true", " 1" or an empty entry unchecks it. For example, "1,0,0,1,1,0" checks
                // levels 0, 3 and 4. A list shorter than six entries throws
                // IndexOutOfRangeException, leaving later rows untouched; entries past the sixth
                // are ignored.
                string[] datAlarms = item.Properties["Alarms"].Split(',');
                // The ternary only restates the comparison result; the box is checked exactly when
                // the entry equals "1".
                ADLV0CheckBox1.Checked = datAlarms[0]== "1" ?true:false ;
                ADLV1CheckBox2.Checked = datAlarms[1] == "1" ? true : false;
                ADLV2CheckBox3.Checked = datAlarms[2] == "1" ? true : false;
                ADLV3CheckBox4.Checked = datAlarms[3] == "1" ? true : false;
                ADLV4CheckBox5.Checked = datAlarms[4] == "1" ? true : false;
                ADLV5CheckBox6.Checked = datAlarms[5] == "1" ? true : false;
            }
            if (item.Contains("FaceRegistrations"))
            {
                // From this row on, the check box names end in numbers that run opposite to the
                // level (FMLV0checkBox6 is level 0). Only the LVn part of each name matches the
                // array index.
                string[] datFaceRegistrations = item.Properties["FaceRegistrations"].Split(',');
                FMLV0checkBox6.Checked = datFaceRegistrations[0] == "1" ? true : false;
                FMLV1checkBox5.Checked = datFaceRegistrations[1] == "1" ? true : false;
                FMLV2checkBox4.Checked = datFaceRegistrations[2] == "1" ? true : false;
                FMLV3checkBox3.Checked = datFaceRegistrations[3] == "1" ? true : false;
                FMLV4checkBox2.Checked = datFaceRegistrations[4] == "1" ? true : false;
                FMLV5checkBox1.Checked = datFaceRegistrations[5] == "1" ? true : false;
            }   
            if (item.Contains("FaceSearchs"))
            {
                // The "FaceSearchs" key fills the ASDLV row, captioned with the search-result
                // display resource.
                string[] datFaceSearchs = item.Properties["FaceSearchs"].Split(',');
                ASDLV0checkBox12.Checked = datFaceSearchs[0] == "1" ? true : false;
                ASDLV1checkBox11.Checked = datFaceSearchs[1] == "1" ? true : false;
                ASDLV2checkBox10.Checked = datFaceSearchs[2] == "1" ? true : false;
                ASDLV3checkBox9.Checked = datFaceSearchs[3] == "1" ? true : false;
                ASDLV4checkBox8.Checked = datFaceSearchs[4] == "1" ? true : false;
                ASDLV5checkBox7.Checked = datFaceSearchs[5] == "1" ? true : false;
            }
            if (item.Contains("FaceAlarmDeletes"))
            {
                // The "FaceAlarmDeletes" key fills panel4's DALV row.
                string[] datFaceAlarmDeletes = item.Properties["FaceAlarmDeletes"].Split(',');
                DALV0checkBox18.Checked = datFaceAlarmDeletes[0] == "1" ? true : false;
                DALV1checkBox17.Checked = datFaceAlarmDeletes[1] == "1" ? true : false;
                DALV2checkBox16.Checked = datFaceAlarmDeletes[2] == "1" ? true : false;
                DALV3checkBox15.Checked = datFaceAlarmDeletes[3] == "1" ? true : false;
                DALV4checkBox14.Checked = datFaceAlarmDeletes[4] == "1" ? true : false;
                DALV5checkBox13.Checked = datFaceAlarmDeletes[5] == "1" ? true : false;
            }
            if (item.Contains("FaceOutputSearchLists"))
            {
                // The "FaceOutputSearchLists" key fills panel5's OALV row, captioned as the alarm
                // list output.
                string[] datFaceOutputSearchLists = item.Properties["FaceOutputSearchLists"].Split(',');
                OALV0checkBox24.Checked = datFaceOutputSearchLists[0] == "1" ? true : false;
                OALV1checkBox23.Checked = datFaceOutputSearchLists[1] == "1" ? true : false;
                OALV2checkBox22.Checked = datFaceOutputSearchLists[2] == "1" ? true : false;
                OALV3checkBox21.Checked = datFaceOutputSearchLists[3] == "1" ? true : false;
                OALV4checkBox20.Checked = datFaceOutputSearchLists[4] == "1" ? true : false;
                OALV5checkBox19.Checked = datFaceOutputSearchLists[5] == "1" ? true : false;
            }
            if (item.Contains("PeopleSearchs"))
            {
                // The "PeopleSearchs" key fills panel6's PSDLV row.
                string[] datPeopleSearchs = item.Properties["PeopleSearchs"].Split(',');
                PSDLV0checkBox30.Checked = datPeopleSearchs[0] == "1" ? true : false;
                PSDLV1checkBox29.Checked = datPeopleSearchs[1] == "1" ? true : false;
                PSDLV2checkBox28.Checked = datPeopleSearchs[2] == "1" ? true : false;
                PSDLV3checkBox27.Checked = datPeopleSearchs[3] == "1" ? true : false;
                PSDLV4checkBox26.Checked = datPeopleSearchs[4] == "1" ? true : false;
                PSDLV5checkBox25.Checked = datPeopleSearchs[5] == "1" ? true : false;
            }
            if (item.Contains("PeopleSearchOutputResults"))
            {
                // The "PeopleSearchOutputResults" key fills panel7's PSHLV row.
                string[] datPeopleSearchOutputResults = item.Properties["PeopleSearchOutputResults"].Split(',');
                PSHLV0checkBox36.Checked = datPeopleSearchOutputResults[0] == "1" ? true : false;
                PSHLV1checkBox35.Checked = datPeopleSearchOutputResults[1] == "1" ? true : false;
                PSHLV2checkBox34.Checked = datPeopleSearchOutputResults[2] == "1" ? true : false;
                PSHLV3checkBox33.Checked = datPeopleSearchOutputResults[3] == "1" ? true : false;
                PSHLV4checkBox32.Checked = datPeopleSearchOutputResults[4] == "1" ? true : false;
                PSHLV5checkBox31.Checked = datPeopleSearchOutputResults[5] == "1" ? true : false;
            }
            if (item.Contains("AreaRegistrations"))
            {
                // The "AreaRegistrations" key fills the last row, panel8's AMLV row.
                string[] datAreaRegistrations = item.Properties["AreaRegistrations"].Split(',');
                AMLV0checkBox42.Checked = datAreaRegistrations[0] == "1" ? true : false;
                AMLV1checkBox41.Checked = datAreaRegistrations[1] == "1" ? true : false;
                AMLV2checkBox40.Checked = datAreaRegistrations[2] == "1" ? true : false;
                AMLV3checkBox39.Checked = datAreaRegistrations[3] == "1" ? true : false;
                AMLV4checkBox38.Checked = datAreaRegistrations[4] == "1" ? true : false;
                AMLV5checkBox37.Checked = datAreaRegistrations[5] == "1" ? true : false;
            }
        }


        internal void ClearUserControl()
        {
 
        }

        #endregion

        #region Changed

        /// <summary>
        /// Wired to button1.Click in InitializeComponent. This handler is the only caller of the
        /// private Save method.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Save runs first, so subscribers to ConfigurationChangedByUser have already been
            // called when the dialog appears. The event is raised synchronously, so an exception
            // thrown by a subscriber leaves this handler before the dialog is created. The dialog
            // is shown whether or not any box changed.
            Save();
            UCDialog ucDialog = new UCDialog();
            // The message and button caption come from the face-matching panel's resource set, not
            // the SetupWindow set used for the page labels. The icon call takes the WPF
            // System.Windows.Visibility enum, not a WinForms value.
            ucDialog.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_SRV_PARAM_SAVED, false);
            ucDialog.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
            ucDialog.ExcIconVisibility(System.Windows.Visibility.Visible);
            // ShowDialog is modal and blocks this click handler until the user closes the dialog.
            ucDialog.ShowDialog();
        }


        /// <summary>
        /// 設定値の保存
        /// </summary>
        private void Save()
        {
            // Reads the live check box state, so the result covers every change since FillContent,
            // and writes the literal strings "TRUE" or "FALSE" rather than the "1" flags
            // FillContent parses. Nothing in this method writes back to the Item. For example,
            // with only ADLV0CheckBox1 ticked in this row, AlramDispLV0 becomes "TRUE" and the
            // other five become "FALSE".
            AlramDispLV0 = this.ADLV0CheckBox1.Checked ? "TRUE" : "FALSE";
            AlramDispLV1 = this.ADLV1CheckBox2.Checked ? "TRUE" : "FALSE";
            AlramDispLV2 = this.ADLV2CheckBox3.Checked ? "TRUE" : "FALSE";
            AlramDispLV3 = this.ADLV3CheckBox4.Checked ? "TRUE" : "FALSE";
            AlramDispLV4 = this.ADLV4CheckBox5.Checked ? "TRUE" : "FALSE";
            AlramDispLV5 = this.ADLV5CheckBox6.Checked ? "TRUE" : "FALSE";

            // Every row below follows the same pattern. Row order matches FillContent and the
            // panel order, and each property's LV number matches its check box's LVn.
            FaceManageLV0 = this.FMLV0checkBox6.Checked ? "TRUE" : "FALSE";
            FaceManageLV1 = this.FMLV1checkBox5.Checked ? "TRUE" : "FALSE";
            FaceManageLV2 = this.FMLV2checkBox4.Checked ? "TRUE" : "FALSE";
            FaceManageLV3 = this.FMLV3checkBox3.Checked ? "TRUE" : "FALSE";
            FaceManageLV4 = this.FMLV4checkBox2.Checked ? "TRUE" : "FALSE";
            FaceManageLV5 = this.FMLV5checkBox1.Checked ? "TRUE" : "FALSE";

            // The ASDLV boxes feed the AlarmSearchDisp properties, the same boxes FillContent
            // fills from "FaceSearchs".
            AlarmSearchDispLV0 = this.ASDLV0checkBox12.Checked ? "TRUE" : "FALSE";
            AlarmSearchDispLV1 = this.ASDLV1checkBox11.Checked ? "TRUE" : "FALSE";
            AlarmSearchDispLV2 = this.ASDLV2checkBox10.Checked ? "TRUE" : "FALSE";
            AlarmSearchDispLV3 = this.ASDLV3checkBox9.Checked ? "TRUE" : "FALSE";
            AlarmSearchDispLV4 = this.ASDLV4checkBox8.Checked ? "TRUE" : "FALSE";
            AlarmSearchDispLV5 = this.ASDLV5checkBox7.Checked ? "TRUE" : "FALSE";

            DeleteAlarmLV0 = this.DALV0checkBox18.Checked ? "TRUE" : "FALSE";
            DeleteAlarmLV1 = this.DALV1checkBox17.Checked ? "TRUE" : "FALSE";
            DeleteAlarmLV2 = this.DALV2checkBox16.Checked ? "TRUE" : "FALSE";
            DeleteAlarmLV3 = this.DALV3checkBox15.Checked ? "TRUE" : "FALSE";
            DeleteAlarmLV4 = this.DALV4checkBox14.Checked ? "TRUE" : "FALSE";
            DeleteAlarmLV5 = this.DALV5checkBox13.Checked ? "TRUE" : "FALSE";

            OutputAlarmLV0 = this.OALV0checkBox24.Checked ? "TRUE" : "FALSE";
            OutputAlarmLV1 = this.OALV1checkBox23.Checked ? "TRUE" : "FALSE";
            OutputAlarmLV2 = this.OALV2checkBox22.Checked ? "TRUE" : "FALSE";
            OutputAlarmLV3 = this.OALV3checkBox21.Checked ? "TRUE" : "FALSE";
            OutputAlarmLV4 = this.OALV4checkBox20.Checked ? "TRUE" : "FALSE";
            OutputAlarmLV5 = this.OALV5checkBox19.Checked ? "TRUE" : "FALSE";

            PeopleSearchDispLV0 = this.PSDLV0checkBox30.Checked ? "TRUE" : "FALSE";
            PeopleSearchDispLV1 = this.PSDLV1checkBox29.Checked ? "TRUE" : "FALSE";
            PeopleSearchDispLV2 = this.PSDLV2checkBox28.Checked ? "TRUE" : "FALSE";
            PeopleSearchDispLV3 = this.PSDLV3checkBox27.Checked ? "TRUE" : "FALSE";
            PeopleSearchDispLV4 = this.PSDLV4checkBox26.Checked ? "TRUE" : "FALSE";
            PeopleSearchDispLV5 = this.PSDLV5checkBox25.Checked ? "TRUE" : "FALSE";

            // The PSH prefix on these check boxes corresponds to the PeopleSearchResult properties
            // and the "PeopleSearchOutputResults" key.
            PeopleSearchResultLV0 = this.PSHLV0checkBox36.Checked ? "TRUE" : "FALSE";
            PeopleSearchResultLV1 = this.PSHLV1checkBox35.Checked ? "TRUE" : "FALSE";
            PeopleSearchResultLV2 = this.PSHLV2checkBox34.Checked ? "TRUE" : "FALSE";
            PeopleSearchResultLV3 = this.PSHLV3checkBox33.Checked ? "TRUE" : "FALSE";
            PeopleSearchResultLV4 = this.PSHLV4checkBox32.Checked ? "TRUE" : "FALSE";
            PeopleSearchResultLV5 = this.PSHLV5checkBox31.Checked ? "TRUE" : "FALSE";

            AreaManageLV0 = this.AMLV0checkBox42.Checked ? "TRUE" : "FALSE";
            AreaManageLV1 = this.AMLV1checkBox41.Checked ? "TRUE" : "FALSE";
            AreaManageLV2 = this.AMLV2checkBox40.Checked ? "TRUE" : "FALSE";
            AreaManageLV3 = this.AMLV3checkBox39.Checked ? "TRUE" : "FALSE";
            AreaManageLV4 = this.AMLV4checkBox38.Checked ? "TRUE" : "FALSE";
            AreaManageLV5 = this.AMLV5checkBox37.Checked ? "TRUE" : "FALSE";

            // Raised last, after all 48 properties are assigned, so a subscriber reading them sees
            // one complete snapshot. Nulls are passed because OnUserChange ignores both
            // parameters.
            OnUserChange(null, null);
        }

        /// <summary>
        /// Has the EventHandler shape, but uses neither argument; the event always gets this
        /// control as sender and a fresh EventArgs.
        /// </summary>
        private void OnUserChange(object sender, EventArgs e)
        {
            // Guards the invocation, because invoking the event with no subscribers would throw
            // NullReferenceException. Subscribers run synchronously on the thread that handled the
            // Apply click.
            if (ConfigurationChangedByUser != null)
            {
                ConfigurationChangedByUser(this, new EventArgs());
            }
        }

        #endregion

        #region Initialize Component
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so this branch does nothing
            // unless other code sets the field. base.Dispose runs in both cases so the base class
            // can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ADLV0CheckBox1 = new System.Windows.Forms.CheckBox();
            this.ADLV1CheckBox2 = new System.Windows.Forms.CheckBox();
            this.ADLV2CheckBox3 = new System.Windows.Forms.CheckBox();
            this.ADLV3CheckBox4 = new System.Windows.Forms.CheckBox();
            this.ADLV4CheckBox5 = new System.Windows.Forms.CheckBox();
            this.ADLV5CheckBox6 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.AlarmDispLabel = new System.Windows.Forms.Label();
            this.FuncLabel1 = new System.Windows.Forms.Label();
            this.LVLabel0 = new System.Windows.Forms.Label();
            this.LVLabel1 = new System.Windows.Forms.Label();
            this.LVLabel2 = new System.Windows.Forms.Label();
            this.LVLabel3 = new System.Windows.Forms.Label();
            this.LVLabel4 = new System.Windows.Forms.Label();
            this.LVLabel5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FacemanageLabel = new System.Windows.Forms.Label();
            this.FMLV5checkBox1 = new System.Windows.Forms.CheckBox();
            this.FMLV4checkBox2 = new System.Windows.Forms.CheckBox();
            this.FMLV3checkBox3 = new System.Windows.Forms.CheckBox();
            this.FMLV2checkBox4 = new System.Windows.Forms.CheckBox();
            this.FMLV1checkBox5 = new System.Windows.Forms.CheckBox();
            this.FMLV0checkBox6 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.AlarmSearchDipsLabel = new System.Windows.Forms.Label();
            this.ASDLV5checkBox7 = new System.Windows.Forms.CheckBox();
            this.ASDLV4checkBox8 = new System.Windows.Forms.CheckBox();
            this.ASDLV3checkBox9 = new System.Windows.Forms.CheckBox();
            this.ASDLV2checkBox10 = new System.Windows.Forms.CheckBox();
            this.ASDLV1checkBox11 = new System.Windows.Forms.CheckBox();
            this.ASDLV0checkBox12 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.DeleteAlramLbel = new System.Windows.Forms.Label();
            this.DALV5checkBox13 = new System.Windows.Forms.CheckBox();
            this.DALV4checkBox14 = new System.Windows.Forms.CheckBox();
            this.DALV3checkBox15 = new System.Windows.Forms.CheckBox();
            this.DALV2checkBox16 = new System.Windows.Forms.CheckBox();
            this.DALV1checkBox17 = new System.Windows.Forms.CheckBox();
            this.DALV0checkBox18 = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.OutputAlaramListlabel = new System.Windows.Forms.Label();
            this.OALV5checkBox19 = new System.Windows.Forms.CheckBox();
            this.OALV4checkBox20 = new System.Windows.Forms.CheckBox();
            this.OALV3checkBox21 = new System.Windows.Forms.CheckBox();
            this.OALV2checkBox22 = new System.Windows.Forms.CheckBox();
            this.OALV1checkBox23 = new System.Windows.Forms.CheckBox();
            this.OALV0checkBox24 = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.PeopleSaerchDisplabel = new System.Windows.Forms.Label();
            this.PSDLV5checkBox25 = new System.Windows.Forms.CheckBox();
            this.PSDLV4checkBox26 = new System.Windows.Forms.CheckBox();
            this.PSDLV3checkBox27 = new System.Windows.Forms.CheckBox();
            this.PSDLV2checkBox28 = new System.Windows.Forms.CheckBox();
            this.PSDLV1checkBox29 = new System.Windows.Forms.CheckBox();
            this.PSDLV0checkBox30 = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.PeploeHTMLLabel = new System.Windows.Forms.Label();
            this.PSHLV5checkBox31 = new System.Windows.Forms.CheckBox();
            this.PSHLV4checkBox32 = new System.Windows.Forms.CheckBox();
            this.PSHLV3checkBox33 = new System.Windows.Forms.CheckBox();
            this.PSHLV2checkBox34 = new System.Windows.Forms.CheckBox();
            this.PSHLV1checkBox35 = new System.Windows.Forms.CheckBox();
            this.PSHLV0checkBox36 = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.AreaManageLabel = new System.Windows.Forms.Label();
            this.AMLV5checkBox37 = new System.Windows.Forms.CheckBox();
            this.AMLV4checkBox38 = new System.Windows.Forms.CheckBox();
            this.AMLV3checkBox39 = new System.Windows.Forms.CheckBox();
            this.AMLV2checkBox40 = new System.Windows.Forms.CheckBox();
            this.AMLV1checkBox41 = new System.Windows.Forms.CheckBox();
            this.AMLV0checkBox42 = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // ADLV0CheckBox1
            // 
            this.ADLV0CheckBox1.AutoSize = true;
            this.ADLV0CheckBox1.Location = new System.Drawing.Point(382, 6);
            this.ADLV0CheckBox1.Name = "ADLV0CheckBox1";
            this.ADLV0CheckBox1.Size = new System.Drawing.Size(15, 14);
            this.ADLV0CheckBox1.TabIndex = 52;
            this.ADLV0CheckBox1.UseVisualStyleBackColor = true;
            // 
            // ADLV1CheckBox2
            // 
            this.ADLV1CheckBox2.AutoSize = true;
            this.ADLV1CheckBox2.Location = new System.Drawing.Point(418, 6);
            this.ADLV1CheckBox2.Name = "ADLV1CheckBox2";
            this.ADLV1CheckBox2.Size = new System.Drawing.Size(15, 14);
            this.ADLV1CheckBox2.TabIndex = 53;
            this.ADLV1CheckBox2.UseVisualStyleBackColor = true;
            // 
            // ADLV2CheckBox3
            // 
            this.ADLV2CheckBox3.AutoSize = true;
            this.ADLV2CheckBox3.Location = new System.Drawing.Point(454, 6);
            this.ADLV2CheckBox3.Name = "ADLV2CheckBox3";
            this.ADLV2CheckBox3.Size = new System.Drawing.Size(15, 14);
            this.ADLV2CheckBox3.TabIndex = 54;
            this.ADLV2CheckBox3.UseVisualStyleBackColor = true;
            // 
            // ADLV3CheckBox4
            // 
            this.ADLV3CheckBox4.AutoSize = true;
            this.ADLV3CheckBox4.Location = new System.Drawing.Point(490, 6);
            this.ADLV3CheckBox4.Name = "ADLV3CheckBox4";
            this.ADLV3CheckBox4.Size = new System.Drawing.Size(15, 14);
            this.ADLV3CheckBox4.TabIndex = 55;
            this.ADLV3CheckBox4.UseVisualStyleBackColor = true;
            // 
            // ADLV4CheckBox5
            // 
            this.ADLV4CheckBox5.AutoSize = true;
            this.ADLV4CheckBox5.Location = new System.Drawing.Point(527, 6);
            this.ADLV4CheckBox5.Name = "ADLV4CheckBox5";
            this.ADLV4CheckBox5.Size = new System.Drawing.Size(15, 14);
            this.ADLV4CheckBox5.TabIndex = 56;
            this.ADLV4CheckBox5.UseVisualStyleBackColor = true;
            // 
            // ADLV5CheckBox6
            // 
            this.ADLV5CheckBox6.AutoSize = true;
            this.ADLV5CheckBox6.Location = new System.Drawing.Point(562, 6);
            this.ADLV5CheckBox6.Name = "ADLV5CheckBox6";
            this.ADLV5CheckBox6.Size = new System.Drawing.Size(15, 14);
            this.ADLV5CheckBox6.TabIndex = 57;
            this.ADLV5CheckBox6.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.AlarmDispLabel);
            this.panel1.Controls.Add(this.ADLV5CheckBox6);
            this.panel1.Controls.Add(this.ADLV4CheckBox5);
            this.panel1.Controls.Add(this.ADLV3CheckBox4);
            this.panel1.Controls.Add(this.ADLV2CheckBox3);
            this.panel1.Controls.Add(this.ADLV1CheckBox2);
            this.panel1.Controls.Add(this.ADLV0CheckBox1);
            this.panel1.Location = new System.Drawing.Point(45, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(589, 28);
            this.panel1.TabIndex = 8;
            // 
            // AlarmDispLabel
            // 
            this.AlarmDispLabel.AutoSize = true;
            this.AlarmDispLabel.Location = new System.Drawing.Point(14, 7);
            this.AlarmDispLabel.Name = "AlarmDispLabel";
            this.AlarmDispLabel.Size = new System.Drawing.Size(56, 12);
            this.AlarmDispLabel.TabIndex = 0;
            this.AlarmDispLabel.Text = "alarmDisp";
            // 
            // FuncLabel1
            // 
            this.FuncLabel1.AutoSize = true;
            this.FuncLabel1.Location = new System.Drawing.Point(14, 5);
            this.FuncLabel1.Name = "FuncLabel1";
            this.FuncLabel1.Size = new System.Drawing.Size(35, 12);
            this.FuncLabel1.TabIndex = 0;
            this.FuncLabel1.Text = "label1";
            // 
            // LVLabel0
            // 
            this.LVLabel0.AutoSize = true;
            this.LVLabel0.Location = new System.Drawing.Point(368, 5);
            this.LVLabel0.Name = "LVLabel0";
            this.LVLabel0.Size = new System.Drawing.Size(35, 12);
            this.LVLabel0.TabIndex = 10;
            this.LVLabel0.Text = "level0";
            // 
            // LVLabel1
            // 
            this.LVLabel1.AutoSize = true;
            this.LVLabel1.Location = new System.Drawing.Point(404, 5);
            this.LVLabel1.Name = "LVLabel1";
            this.LVLabel1.Size = new System.Drawing.Size(35, 12);
            this.LVLabel1.TabIndex = 11;
            this.LVLabel1.Text = "level1";
            // 
            // LVLabel2
            // 
            this.LVLabel2.AutoSize = true;
            this.LVLabel2.Location = new System.Drawing.Point(441, 5);
            this.LVLabel2.Name = "LVLabel2";
            this.LVLabel2.Size = new System.Drawing.Size(35, 12);
            this.LVLabel2.TabIndex = 12;
            this.LVLabel2.Text = "level2";
            // 
            // LVLabel3
            // 
            this.LVLabel3.AutoSize = true;
            this.LVLabel3.Location = new System.Drawing.Point(477, 5);
            this.LVLabel3.Name = "LVLabel3";
            this.LVLabel3.Size = new System.Drawing.Size(35, 12);
            this.LVLabel3.TabIndex = 13;
            this.LVLabel3.Text = "level3";
            // 
            // LVLabel4
            // 
            this.LVLabel4.AutoSize = true;
            this.LVLabel4.Location = new System.Drawing.Point(515, 5);
            this.LVLabel4.Name = "LVLabel4";
            this.LVLabel4.Size = new System.Drawing.Size(35, 12);
            this.LVLabel4.TabIndex = 14;
            this.LVLabel4.Text = "level4";
            // 
            // LVLabel5
            // 
            this.LVLabel5.AutoSize = true;
            this.LVLabel5.Location = new System.Drawing.Point(549, 5);
            this.LVLabel5.Name = "LVLabel5";
            this.LVLabel5.Size = new System.Drawing.Size(35, 12);
            this.LVLabel5.TabIndex = 15;
            this.LVLabel5.Text = "level5";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.FacemanageLabel);
            this.panel2.Controls.Add(this.FMLV5checkBox1);
            this.panel2.Controls.Add(this.FMLV4checkBox2);
            this.panel2.Controls.Add(this.FMLV3checkBox3);
            this.panel2.Controls.Add(this.FMLV2checkBox4);
            this.panel2.Controls.Add(this.FMLV1checkBox5);
            this.panel2.Controls.Add(this.FMLV0checkBox6);
            this.panel2.Location = new System.Drawing.Point(45, 92);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(589, 28);
            this.panel2.TabIndex = 0;
            // 
            // FacemanageLabel
            // 
            this.FacemanageLabel.AutoSize = true;
            this.FacemanageLabel.Location = new System.Drawing.Point(14, 7);
            this.FacemanageLabel.Name = "FacemanageLabel";
            this.FacemanageLabel.Size = new System.Drawing.Size(70, 12);
            this.FacemanageLabel.TabIndex = 0;
            this.FacemanageLabel.Text = "face manage";
            // 
            // FMLV5checkBox1
            // 
            this.FMLV5checkBox1.AutoSize = true;
            this.FMLV5checkBox1.Location = new System.Drawing.Point(562, 7);
            this.FMLV5checkBox1.Name = "FMLV5checkBox1";
            this.FMLV5checkBox1.Size = new System.Drawing.Size(15, 14);
            this.FMLV5checkBox1.TabIndex = 63;
            this.FMLV5checkBox1.UseVisualStyleBackColor = true;
            // 
            // FMLV4checkBox2
            // 
            this.FMLV4checkBox2.AutoSize = true;
            this.FMLV4checkBox2.Location = new System.Drawing.Point(527, 7);
            this.FMLV4checkBox2.Name = "FMLV4checkBox2";
            this.FMLV4checkBox2.Size = new System.Drawing.Size(15, 14);
            this.FMLV4checkBox2.TabIndex = 62;
            this.FMLV4checkBox2.UseVisualStyleBackColor = true;
            // 
            // FMLV3checkBox3
            // 
            this.FMLV3checkBox3.AutoSize = true;
            this.FMLV3checkBox3.Location = new System.Drawing.Point(490, 7);
            this.FMLV3checkBox3.Name = "FMLV3checkBox3";
            this.FMLV3checkBox3.Size = new System.Drawing.Size(15, 14);
            this.FMLV3checkBox3.TabIndex = 61;
            this.FMLV3checkBox3.UseVisualStyleBackColor = true;
            // 
            // FMLV2checkBox4
            // 
            this.FMLV2checkBox4.AutoSize = true;
            this.FMLV2checkBox4.Location = new System.Drawing.Point(454, 7);
            this.FMLV2checkBox4.Name = "FMLV2checkBox4";
            this.FMLV2checkBox4.Size = new System.Drawing.Size(15, 14);
            this.FMLV2checkBox4.TabIndex = 60;
            this.FMLV2checkBox4.UseVisualStyleBackColor = true;
            // 
            // FMLV1checkBox5
            // 
            this.FMLV1checkBox5.AutoSize = true;
            this.FMLV1checkBox5.Location = new System.Drawing.Point(418, 7);
            this.FMLV1checkBox5.Name = "FMLV1checkBox5";
            this.FMLV1checkBox5.Size = new System.Drawing.Size(15, 14);
            this.FMLV1checkBox5.TabIndex = 59;
            this.FMLV1checkBox5.UseVisualStyleBackColor = true;
            // 
            // FMLV0checkBox6
            // 
            this.FMLV0checkBox6.AutoSize = true;
            this.FMLV0checkBox6.Location = new System.Drawing.Point(382, 7);
            this.FMLV0checkBox6.Name = "FMLV0checkBox6";
            this.FMLV0checkBox6.Size = new System.Drawing.Size(15, 14);
            this.FMLV0checkBox6.TabIndex = 58;
            this.FMLV0checkBox6.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.AlarmSearchDipsLabel);
            this.panel3.Controls.Add(this.ASDLV5checkBox7);
            this.panel3.Controls.Add(this.ASDLV4checkBox8);
            this.panel3.Controls.Add(this.ASDLV3checkBox9);
            this.panel3.Controls.Add(this.ASDLV2checkBox10);
            this.panel3.Controls.Add(this.ASDLV1checkBox11);
            this.panel3.Controls.Add(this.ASDLV0checkBox12);
            this.panel3.Location = new System.Drawing.Point(45, 120);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(589, 28);
            this.panel3.TabIndex = 0;
            // 
            // AlarmSearchDipsLabel
            // 
            this.AlarmSearchDipsLabel.AutoSize = true;
            this.AlarmSearchDipsLabel.Location = new System.Drawing.Point(14, 7);
            this.AlarmSearchDipsLabel.Name = "AlarmSearchDipsLabel";
            this.AlarmSearchDipsLabel.Size = new System.Drawing.Size(91, 12);
            this.AlarmSearchDipsLabel.TabIndex = 0;
            this.AlarmSearchDipsLabel.Text = "alarmSearchDisp";
            // 
            // ASDLV5checkBox7
            // 
            this.ASDLV5checkBox7.AutoSize = true;
            this.ASDLV5checkBox7.Location = new System.Drawing.Point(562, 6);
            this.ASDLV5checkBox7.Name = "ASDLV5checkBox7";
            this.ASDLV5checkBox7.Size = new System.Drawing.Size(15, 14);
            this.ASDLV5checkBox7.TabIndex = 69;
            this.ASDLV5checkBox7.UseVisualStyleBackColor = true;
            // 
            // ASDLV4checkBox8
            // 
            this.ASDLV4checkBox8.AutoSize = true;
            this.ASDLV4checkBox8.Location = new System.Drawing.Point(527, 6);
            this.ASDLV4checkBox8.Name = "ASDLV4checkBox8";
            this.ASDLV4checkBox8.Size = new System.Drawing.Size(15, 14);
            this.ASDLV4checkBox8.TabIndex = 68;
            this.ASDLV4checkBox8.UseVisualStyleBackColor = true;
            // 
            // ASDLV3checkBox9
            // 
            this.ASDLV3checkBox9.AutoSize = true;
            this.ASDLV3checkBox9.Location = new System.Drawing.Point(490, 6);
            this.ASDLV3checkBox9.Name = "ASDLV3checkBox9";
            this.ASDLV3checkBox9.Size = new System.Drawing.Size(15, 14);
            this.ASDLV3checkBox9.TabIndex = 67;
            this.ASDLV3checkBox9.UseVisualStyleBackColor = true;
            // 
            // ASDLV2checkBox10
            // 
            this.ASDLV2checkBox10.AutoSize = true;
            this.ASDLV2checkBox10.Location = new System.Drawing.Point(454, 6);
            this.ASDLV2checkBox10.Name = "ASDLV2checkBox10";
            this.ASDLV2checkBox10.Size = new System.Drawing.Size(15, 14);
            this.ASDLV2checkBox10.TabIndex = 66;
            this.ASDLV2checkBox10.UseVisualStyleBackColor = true;
            // 
            // ASDLV1checkBox11
            // 
            this.ASDLV1checkBox11.AutoSize = true;
            this.ASDLV1checkBox11.Location = new System.Drawing.Point(418, 6);
            this.ASDLV1checkBox11.Name = "ASDLV1checkBox11";
            this.ASDLV1checkBox11.Size = new System.Drawing.Size(15, 14);
            this.ASDLV1checkBox11.TabIndex = 65;
            this.ASDLV1checkBox11.UseVisualStyleBackColor = true;
            // 
            // ASDLV0checkBox12
            // 
            this.ASDLV0checkBox12.AutoSize = true;
            this.ASDLV0checkBox12.Location = new System.Drawing.Point(382, 6);
            this.ASDLV0checkBox12.Name = "ASDLV0checkBox12";
            this.ASDLV0checkBox12.Size = new System.Drawing.Size(15, 14);
            this.ASDLV0checkBox12.TabIndex = 64;
            this.ASDLV0checkBox12.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.DeleteAlramLbel);
            this.panel4.Controls.Add(this.DALV5checkBox13);
            this.panel4.Controls.Add(this.DALV4checkBox14);
            this.panel4.Controls.Add(this.DALV3checkBox15);
            this.panel4.Controls.Add(this.DALV2checkBox16);
            this.panel4.Controls.Add(this.DALV1checkBox17);
            this.panel4.Controls.Add(this.DALV0checkBox18);
            this.panel4.Location = new System.Drawing.Point(45, 148);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(589, 28);
            this.panel4.TabIndex = 0;
            // 
            // DeleteAlramLbel
            // 
            this.DeleteAlramLbel.AutoSize = true;
            this.DeleteAlramLbel.Location = new System.Drawing.Point(14, 7);
            this.DeleteAlramLbel.Name = "DeleteAlramLbel";
            this.DeleteAlramLbel.Size = new System.Drawing.Size(66, 12);
            this.DeleteAlramLbel.TabIndex = 0;
            this.DeleteAlramLbel.Text = "deleteAlram";
            // 
            // DALV5checkBox13
            // 
            this.DALV5checkBox13.AutoSize = true;
            this.DALV5checkBox13.Location = new System.Drawing.Point(562, 6);
            this.DALV5checkBox13.Name = "DALV5checkBox13";
            this.DALV5checkBox13.Size = new System.Drawing.Size(15, 14);
            this.DALV5checkBox13.TabIndex = 75;
            this.DALV5checkBox13.UseVisualStyleBackColor = true;
            // 
            // DALV4checkBox14
            // 
            this.DALV4checkBox14.AutoSize = true;
            this.DALV4checkBox14.Location = new System.Drawing.Point(527, 6);
            this.DALV4checkBox14.Name = "DALV4checkBox14";
            this.DALV4checkBox14.Size = new System.Drawing.Size(15, 14);
            this.DALV4checkBox14.TabIndex = 74;
            this.DALV4checkBox14.UseVisualStyleBackColor = true;
            // 
            // DALV3checkBox15
            // 
            this.DALV3checkBox15.AutoSize = true;
            this.DALV3checkBox15.Location = new System.Drawing.Point(490, 6);
            this.DALV3checkBox15.Name = "DALV3checkBox15";
            this.DALV3checkBox15.Size = new System.Drawing.Size(15, 14);
            this.DALV3checkBox15.TabIndex = 73;
            this.DALV3checkBox15.UseVisualStyleBackColor = true;
            // 
            // DALV2checkBox16
            // 
            this.DALV2checkBox16.AutoSize = true;
            this.DALV2checkBox16.Location = new System.Drawing.Point(454, 6);
            this.DALV2checkBox16.Name = "DALV2checkBox16";
            this.DALV2checkBox16.Size = new System.Drawing.Size(15, 14);
            this.DALV2checkBox16.TabIndex = 72;
            this.DALV2checkBox16.UseVisualStyleBackColor = true;
            // 
            // DALV1checkBox17
            // 
            this.DALV1checkBox17.AutoSize = true;
            this.DALV1checkBox17.Location = new System.Drawing.Point(418, 6);
            this.DALV1checkBox17.Name = "DALV1checkBox17";
            this.DALV1checkBox17.Size = new System.Drawing.Size(15, 14);
            this.DALV1checkBox17.TabIndex = 71;
            this.DALV1checkBox17.UseVisualStyleBackColor = true;
            // 
            // DALV0checkBox18
            // 
            this.DALV0checkBox18.AutoSize = true;
            this.DALV0checkBox18.Location = new System.Drawing.Point(382, 6);
            this.DALV0checkBox18.Name = "DALV0checkBox18";
            this.DALV0checkBox18.Size = new System.Drawing.Size(15, 14);
            this.DALV0checkBox18.TabIndex = 70;
            this.DALV0checkBox18.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.OutputAlaramListlabel);
            this.panel5.Controls.Add(this.OALV5checkBox19);
            this.panel5.Controls.Add(this.OALV4checkBox20);
            this.panel5.Controls.Add(this.OALV3checkBox21);
            this.panel5.Controls.Add(this.OALV2checkBox22);
            this.panel5.Controls.Add(this.OALV1checkBox23);
            this.panel5.Controls.Add(this.OALV0checkBox24);
            this.panel5.Location = new System.Drawing.Point(45, 176);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(589, 28);
            this.panel5.TabIndex = 0;
            // 
            // OutputAlaramListlabel
            // 
            this.OutputAlaramListlabel.AutoSize = true;
            this.OutputAlaramListlabel.Location = new System.Drawing.Point(14, 7);
            this.OutputAlaramListlabel.Name = "OutputAlaramListlabel";
            this.OutputAlaramListlabel.Size = new System.Drawing.Size(88, 12);
            this.OutputAlaramListlabel.TabIndex = 0;
            this.OutputAlaramListlabel.Text = "OutputAlarmList";
            // 
            // OALV5checkBox19
            // 
            this.OALV5checkBox19.AutoSize = true;
            this.OALV5checkBox19.Location = new System.Drawing.Point(562, 6);
            this.OALV5checkBox19.Name = "OALV5checkBox19";
            this.OALV5checkBox19.Size = new System.Drawing.Size(15, 14);
            this.OALV5checkBox19.TabIndex = 81;
            this.OALV5checkBox19.UseVisualStyleBackColor = true;
            // 
            // OALV4checkBox20
            // 
            this.OALV4checkBox20.AutoSize = true;
            this.OALV4checkBox20.Location = new System.Drawing.Point(527, 6);
            this.OALV4checkBox20.Name = "OALV4checkBox20";
            this.OALV4checkBox20.Size = new System.Drawing.Size(15, 14);
            this.OALV4checkBox20.TabIndex = 80;
            this.OALV4checkBox20.UseVisualStyleBackColor = true;
            // 
            // OALV3checkBox21
            // 
            this.OALV3checkBox21.AutoSize = true;
            this.OALV3checkBox21.Location = new System.Drawing.Point(490, 6);
            this.OALV3checkBox21.Name = "OALV3checkBox21";
            this.OALV3checkBox21.Size = new System.Drawing.Size(15, 14);
            this.OALV3checkBox21.TabIndex = 79;
            this.OALV3checkBox21.UseVisualStyleBackColor = true;
            // 
            // OALV2checkBox22
            // 
            this.OALV2checkBox22.AutoSize = true;
            this.OALV2checkBox22.Location = new System.Drawing.Point(454, 6);
            this.OALV2checkBox22.Name = "OALV2checkBox22";
            this.OALV2checkBox22.Size = new System.Drawing.Size(15, 14);
            this.OALV2checkBox22.TabIndex = 78;
            this.OALV2checkBox22.UseVisualStyleBackColor = true;
            // 
            // OALV1checkBox23
            // 
            this.OALV1checkBox23.AutoSize = true;
            this.OALV1checkBox23.Location = new System.Drawing.Point(418, 6);
            this.OALV1checkBox23.Name = "OALV1checkBox23";
            this.OALV1checkBox23.Size = new System.Drawing.Size(15, 14);
            this.OALV1checkBox23.TabIndex = 77;
            this.OALV1checkBox23.UseVisualStyleBackColor = true;
            // 
            // OALV0checkBox24
            // 
            this.OALV0checkBox24.AutoSize = true;
            this.OALV0checkBox24.Location = new System.Drawing.Point(382, 6);
            this.OALV0checkBox24.Name = "OALV0checkBox24";
            this.OALV0checkBox24.Size = new System.Drawing.Size(15, 14);
            this.OALV0checkBox24.TabIndex = 76;
            this.OALV0checkBox24.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.PeopleSaerchDisplabel);
            this.panel6.Controls.Add(this.PSDLV5checkBox25);
            this.panel6.Controls.Add(this.PSDLV4checkBox26);
            this.panel6.Controls.Add(this.PSDLV3checkBox27);
            this.panel6.Controls.Add(this.PSDLV2checkBox28);
            this.panel6.Controls.Add(this.PSDLV1checkBox29);
            this.panel6.Controls.Add(this.PSDLV0checkBox30);
            this.panel6.Location = new System.Drawing.Point(45, 204);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(589, 28);
            this.panel6.TabIndex = 0;
            // 
            // PeopleSaerchDisplabel
            // 
            this.PeopleSaerchDisplabel.AutoSize = true;
            this.PeopleSaerchDisplabel.Location = new System.Drawing.Point(14, 7);
            this.PeopleSaerchDisplabel.Name = "PeopleSaerchDisplabel";
            this.PeopleSaerchDisplabel.Size = new System.Drawing.Size(39, 12);
            this.PeopleSaerchDisplabel.TabIndex = 0;
            this.PeopleSaerchDisplabel.Text = "People";
            // 
            // PSDLV5checkBox25
            // 
            this.PSDLV5checkBox25.AutoSize = true;
            this.PSDLV5checkBox25.Location = new System.Drawing.Point(562, 7);
            this.PSDLV5checkBox25.Name = "PSDLV5checkBox25";
            this.PSDLV5checkBox25.Size = new System.Drawing.Size(15, 14);
            this.PSDLV5checkBox25.TabIndex = 87;
            this.PSDLV5checkBox25.UseVisualStyleBackColor = true;
            // 
            // PSDLV4checkBox26
            // 
            this.PSDLV4checkBox26.AutoSize = true;
            this.PSDLV4checkBox26.Location = new System.Drawing.Point(527, 7);
            this.PSDLV4checkBox26.Name = "PSDLV4checkBox26";
            this.PSDLV4checkBox26.Size = new System.Drawing.Size(15, 14);
            this.PSDLV4checkBox26.TabIndex = 86;
            this.PSDLV4checkBox26.UseVisualStyleBackColor = true;
            // 
            // PSDLV3checkBox27
            // 
            this.PSDLV3checkBox27.AutoSize = true;
            this.PSDLV3checkBox27.Location = new System.Drawing.Point(490, 7);
            this.PSDLV3checkBox27.Name = "PSDLV3checkBox27";
            this.PSDLV3checkBox27.Size = new System.Drawing.Size(15, 14);
            this.PSDLV3checkBox27.TabIndex = 85;
            this.PSDLV3checkBox27.UseVisualStyleBackColor = true;
            // 
            // PSDLV2checkBox28
            // 
            this.PSDLV2checkBox28.AutoSize = true;
            this.PSDLV2checkBox28.Location = new System.Drawing.Point(454, 7);
            this.PSDLV2checkBox28.Name = "PSDLV2checkBox28";
            this.PSDLV2checkBox28.Size = new System.Drawing.Size(15, 14);
            this.PSDLV2checkBox28.TabIndex = 84;
            this.PSDLV2checkBox28.UseVisualStyleBackColor = true;
            // 
            // PSDLV1checkBox29
            // 
            this.PSDLV1checkBox29.AutoSize = true;
            this.PSDLV1checkBox29.Location = new System.Drawing.Point(418, 7);
            this.PSDLV1checkBox29.Name = "PSDLV1checkBox29";
            this.PSDLV1checkBox29.Size = new System.Drawing.Size(15, 14);
            this.PSDLV1checkBox29.TabIndex = 83;
            this.PSDLV1checkBox29.UseVisualStyleBackColor = true;
            // 
            // PSDLV0checkBox30
            // 
            this.PSDLV0checkBox30.AutoSize = true;
            this.PSDLV0checkBox30.Location = new System.Drawing.Point(382, 7);
            this.PSDLV0checkBox30.Name = "PSDLV0checkBox30";
            this.PSDLV0checkBox30.Size = new System.Drawing.Size(15, 14);
            this.PSDLV0checkBox30.TabIndex = 82;
            this.PSDLV0checkBox30.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.PeploeHTMLLabel);
            this.panel7.Controls.Add(this.PSHLV5checkBox31);
            this.panel7.Controls.Add(this.PSHLV4checkBox32);
            this.panel7.Controls.Add(this.PSHLV3checkBox33);
            this.panel7.Controls.Add(this.PSHLV2checkBox34);
            this.panel7.Controls.Add(this.PSHLV1checkBox35);
            this.panel7.Controls.Add(this.PSHLV0checkBox36);
            this.panel7.Location = new System.Drawing.Point(45, 232);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(589, 28);
            this.panel7.TabIndex = 0;
            // 
            // PeploeHTMLLabel
            // 
            this.PeploeHTMLLabel.AutoSize = true;
            this.PeploeHTMLLabel.Location = new System.Drawing.Point(14, 7);
            this.PeploeHTMLLabel.Name = "PeploeHTMLLabel";
            this.PeploeHTMLLabel.Size = new System.Drawing.Size(49, 12);
            this.PeploeHTMLLabel.TabIndex = 0;
            this.PeploeHTMLLabel.Text = "PSHTML";
            // 
            // PSHLV5checkBox31
            // 
            this.PSHLV5checkBox31.AutoSize = true;
            this.PSHLV5checkBox31.Location = new System.Drawing.Point(562, 7);
            this.PSHLV5checkBox31.Name = "PSHLV5checkBox31";
            this.PSHLV5checkBox31.Size = new System.Drawing.Size(15, 14);
            this.PSHLV5checkBox31.TabIndex = 93;
            this.PSHLV5checkBox31.UseVisualStyleBackColor = true;
            // 
            // PSHLV4checkBox32
            // 
            this.PSHLV4checkBox32.AutoSize = true;
            this.PSHLV4checkBox32.Location = new System.Drawing.Point(527, 7);
            this.PSHLV4checkBox32.Name = "PSHLV4checkBox32";
            this.PSHLV4checkBox32.Size = new System.Drawing.Size(15, 14);
            this.PSHLV4checkBox32.TabIndex = 92;
            this.PSHLV4checkBox32.UseVisualStyleBackColor = true;
            // 
            // PSHLV3checkBox33
            // 
            this.PSHLV3checkBox33.AutoSize = true;
            this.PSHLV3checkBox33.Location = new System.Drawing.Point(490, 7);
            this.PSHLV3checkBox33.Name = "PSHLV3checkBox33";
            this.PSHLV3checkBox33.Size = new System.Drawing.Size(15, 14);
            this.PSHLV3checkBox33.TabIndex = 91;
            this.PSHLV3checkBox33.UseVisualStyleBackColor = true;
            // 
            // PSHLV2checkBox34
            // 
            this.PSHLV2checkBox34.AutoSize = true;
            this.PSHLV2checkBox34.Location = new System.Drawing.Point(454, 7);
            this.PSHLV2checkBox34.Name = "PSHLV2checkBox34";
            this.PSHLV2checkBox34.Size = new System.Drawing.Size(15, 14);
            this.PSHLV2checkBox34.TabIndex = 90;
            this.PSHLV2checkBox34.UseVisualStyleBackColor = true;
            // 
            // PSHLV1checkBox35
            // 
            this.PSHLV1checkBox35.AutoSize = true;
            this.PSHLV1checkBox35.Location = new System.Drawing.Point(418, 7);
            this.PSHLV1checkBox35.Name = "PSHLV1checkBox35";
            this.PSHLV1checkBox35.Size = new System.Drawing.Size(15, 14);
            this.PSHLV1checkBox35.TabIndex = 89;
            this.PSHLV1checkBox35.UseVisualStyleBackColor = true;
            // 
            // PSHLV0checkBox36
            // 
            this.PSHLV0checkBox36.AutoSize = true;
            this.PSHLV0checkBox36.Location = new System.Drawing.Point(382, 7);
            this.PSHLV0checkBox36.Name = "PSHLV0checkBox36";
            this.PSHLV0checkBox36.Size = new System.Drawing.Size(15, 14);
            this.PSHLV0checkBox36.TabIndex = 88;
            this.PSHLV0checkBox36.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.AreaManageLabel);
            this.panel8.Controls.Add(this.AMLV5checkBox37);
            this.panel8.Controls.Add(this.AMLV4checkBox38);
            this.panel8.Controls.Add(this.AMLV3checkBox39);
            this.panel8.Controls.Add(this.AMLV2checkBox40);
            this.panel8.Controls.Add(this.AMLV1checkBox41);
            this.panel8.Controls.Add(this.AMLV0checkBox42);
            this.panel8.Location = new System.Drawing.Point(45, 260);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(589, 28);
            this.panel8.TabIndex = 0;
            // 
            // AreaManageLabel
            // 
            this.AreaManageLabel.AutoSize = true;
            this.AreaManageLabel.Location = new System.Drawing.Point(14, 7);
            this.AreaManageLabel.Name = "AreaManageLabel";
            this.AreaManageLabel.Size = new System.Drawing.Size(72, 12);
            this.AreaManageLabel.TabIndex = 0;
            this.AreaManageLabel.Text = "Area Manage";
            // 
            // AMLV5checkBox37
            // 
            this.AMLV5checkBox37.AutoSize = true;
            this.AMLV5checkBox37.Location = new System.Drawing.Point(562, 6);
            this.AMLV5checkBox37.Name = "AMLV5checkBox37";
            this.AMLV5checkBox37.Size = new System.Drawing.Size(15, 14);
            this.AMLV5checkBox37.TabIndex = 99;
            this.AMLV5checkBox37.UseVisualStyleBackColor = true;
            // 
            // AMLV4checkBox38
            // 
            this.AMLV4checkBox38.AutoSize = true;
            this.AMLV4checkBox38.Location = new System.Drawing.Point(527, 6);
            this.AMLV4checkBox38.Name = "AMLV4checkBox38";
            this.AMLV4checkBox38.Size = new System.Drawing.Size(15, 14);
            this.AMLV4checkBox38.TabIndex = 98;
            this.AMLV4checkBox38.UseVisualStyleBackColor = true;
            // 
            // AMLV3checkBox39
            // 
            this.AMLV3checkBox39.AutoSize = true;
            this.AMLV3checkBox39.Location = new System.Drawing.Point(490, 6);
            this.AMLV3checkBox39.Name = "AMLV3checkBox39";
            this.AMLV3checkBox39.Size = new System.Drawing.Size(15, 14);
            this.AMLV3checkBox39.TabIndex = 97;
            this.AMLV3checkBox39.UseVisualStyleBackColor = true;
            // 
            // AMLV2checkBox40
            // 
            this.AMLV2checkBox40.AutoSize = true;
            this.AMLV2checkBox40.Location = new System.Drawing.Point(454, 6);
            this.AMLV2checkBox40.Name = "AMLV2checkBox40";
            this.AMLV2checkBox40.Size = new System.Drawing.Size(15, 14);
            this.AMLV2checkBox40.TabIndex = 96;
            this.AMLV2checkBox40.UseVisualStyleBackColor = true;
            // 
            // AMLV1checkBox41
            // 
            this.AMLV1checkBox41.AutoSize = true;
            this.AMLV1checkBox41.Location = new System.Drawing.Point(418, 6);
            this.AMLV1checkBox41.Name = "AMLV1checkBox41";
            this.AMLV1checkBox41.Size = new System.Drawing.Size(15, 14);
            this.AMLV1checkBox41.TabIndex = 95;
            this.AMLV1checkBox41.UseVisualStyleBackColor = true;
            // 
            // AMLV0checkBox42
            // 
            this.AMLV0checkBox42.AutoSize = true;
            this.AMLV0checkBox42.Location = new System.Drawing.Point(382, 6);
            this.AMLV0checkBox42.Name = "AMLV0checkBox42";
            this.AMLV0checkBox42.Size = new System.Drawing.Size(15, 14);
            this.AMLV0checkBox42.TabIndex = 94;
            this.AMLV0checkBox42.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.LVLabel5);
            this.panel9.Controls.Add(this.LVLabel4);
            this.panel9.Controls.Add(this.LVLabel3);
            this.panel9.Controls.Add(this.LVLabel2);
            this.panel9.Controls.Add(this.LVLabel1);
            this.panel9.Controls.Add(this.LVLabel0);
            this.panel9.Controls.Add(this.FuncLabel1);
            this.panel9.Location = new System.Drawing.Point(45, 40);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(589, 24);
            this.panel9.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(59, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "label1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(559, 294);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 100;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.button1);
            this.panel10.Controls.Add(this.label8);
            this.panel10.Controls.Add(this.panel9);
            this.panel10.Controls.Add(this.panel8);
            this.panel10.Controls.Add(this.panel7);
            this.panel10.Controls.Add(this.panel6);
            this.panel10.Controls.Add(this.panel5);
            this.panel10.Controls.Add(this.panel4);
            this.panel10.Controls.Add(this.panel3);
            this.panel10.Controls.Add(this.panel2);
            this.panel10.Controls.Add(this.panel1);
            this.panel10.Location = new System.Drawing.Point(17, 15);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(671, 338);
            this.panel10.TabIndex = 18;
            // 
            // ConfigPageUserSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel10);
            this.Name = "ConfigPageUserSetting";
            this.Size = new System.Drawing.Size(824, 522);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        /// <summary>
        /// Designer container for non-visual components. It stays null because InitializeComponent
        /// creates none.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Alarm display row in panel1. Across every row, the check box x positions 382, 418, 454,
        /// 490, 527 and 562 are levels 0 to 5, lined up under LVLabel0 to LVLabel5 in panel9.
        /// </summary>
        private CheckBox ADLV0CheckBox1;
        private CheckBox ADLV1CheckBox2;
        private CheckBox ADLV2CheckBox3;
        private CheckBox ADLV3CheckBox4;
        private CheckBox ADLV4CheckBox5;
        private CheckBox ADLV5CheckBox6;
        /// <summary>
        /// Each row panel is 589 by 28 pixels. Rows sit 28 pixels apart, from y 64 (panel1) to y
        /// 260 (panel8) inside panel10. That places panel1 just below the header panel9, which
        /// starts at y 40 and is 24 high (40 + 24 = 64).
        /// </summary>
        private Panel panel1;
        private Label AlarmDispLabel;
        /// <summary>
        /// Heads the column of function captions; each row's caption sits at x 14 inside its own
        /// panel.
        /// </summary>
        private Label FuncLabel1;
        private Label LVLabel0;
        private Label LVLabel1;
        private Label LVLabel2;
        private Label LVLabel3;
        private Label LVLabel4;
        private Label LVLabel5;
        private Panel panel2;
        private Label FacemanageLabel;
        /// <summary>
        /// Declared level 5 first, the reverse of the order FillContent and Save use. Only the LVn
        /// part of each name ties a box to its level.
        /// </summary>
        private CheckBox FMLV5checkBox1;
        private CheckBox FMLV4checkBox2;
        private CheckBox FMLV3checkBox3;
        private CheckBox FMLV2checkBox4;
        private CheckBox FMLV1checkBox5;
        private CheckBox FMLV0checkBox6;
        private Panel panel3;
        private Label AlarmSearchDipsLabel;
        private CheckBox ASDLV5checkBox7;
        private CheckBox ASDLV4checkBox8;
        private CheckBox ASDLV3checkBox9;
        private CheckBox ASDLV2checkBox10;
        private CheckBox ASDLV1checkBox11;
        private CheckBox ASDLV0checkBox12;
        /// <summary>
        /// Alarm delete row; its check boxes carry tab indexes 70 to 75 from level 0 up.
        /// </summary>
        private Panel panel4;
        private Label DeleteAlramLbel;
        private CheckBox DALV5checkBox13;
        private CheckBox DALV4checkBox14;
        private CheckBox DALV3checkBox15;
        private CheckBox DALV2checkBox16;
        private CheckBox DALV1checkBox17;
        private CheckBox DALV0checkBox18;
        private Panel panel5;
        private Label OutputAlaramListlabel;
        private CheckBox OALV5checkBox19;
        private CheckBox OALV4checkBox20;
        private CheckBox OALV3checkBox21;
        private CheckBox OALV2checkBox22;
        private CheckBox OALV1checkBox23;
        private CheckBox OALV0checkBox24;
        private Panel panel6;
        private Label PeopleSaerchDisplabel;
        private CheckBox PSDLV5checkBox25;
        private CheckBox PSDLV4checkBox26;
        private CheckBox PSDLV3checkBox27;
        private CheckBox PSDLV2checkBox28;
        private CheckBox PSDLV1checkBox29;
        private CheckBox PSDLV0checkBox30;
        private Panel panel7;
        private Label PeploeHTMLLabel;
        private CheckBox PSHLV5checkBox31;
        private CheckBox PSHLV4checkBox32;
        private CheckBox PSHLV3checkBox33;
        private CheckBox PSHLV2checkBox34;
        private CheckBox PSHLV1checkBox35;
        private CheckBox PSHLV0checkBox36;
        private Panel panel8;
        private Label AreaManageLabel;
        private CheckBox AMLV5checkBox37;
        private CheckBox AMLV4checkBox38;
        private CheckBox AMLV3checkBox39;
        private CheckBox AMLV2checkBox40;
        private CheckBox AMLV1checkBox41;
        private CheckBox AMLV0checkBox42;
        /// <summary>
        /// Bordered header strip with the function caption and the six level captions; it holds no
        /// check boxes.
        /// </summary>
        private Panel panel9;
        /// <summary>
        /// Page title at the top of panel10, set from UserManagementUserLevelSetup in the
        /// constructor. Its font is set explicitly at 11 points, unlike the other labels.
        /// </summary>
        private Label label8;
        /// <summary>
        /// Apply button at the bottom right of panel10, below panel8. Its Click is the only route
        /// into Save.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Outer container holding the title, the header, the eight rows and the button. It is the
        /// only control added directly to this user control.
        /// </summary>
        private Panel panel10;
    }
}
