/*
 * Provides a general-settings page of check boxes and drop-down lists whose label and check box
 * texts are replaced in the constructor by resource strings. FillContent pushes stored values from
 * an Item's Properties into the controls. The Apply button runs Save, which pulls the controls
 * back into string and selected-item properties and then fires ConfigurationChangedByUser. Check
 * box states travel as the strings "1" and "0", and each list choice as the integer Id of a
 * SimpleItemViewModel, which holds an enum value. Lookups match by Id, so the lists need not be
 * filled in enum order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;
using Calbevia.Plugins.FaceMatching.Common;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties;
using System.Collections.ObjectModel;
using Item = VideoOS.Platform.Item;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    public partial class ConfigPageGeneralSetting : ItemNodeUserControl
    {
        /// <summary>
        /// A delegate field rather than an event, invoked by OnUserChange with this control as
        /// sender; while it is null, nothing is called.
        /// </summary>
        internal EventHandler ConfigurationChangedByUser;
        /// <summary>
        /// These hold the "1"/"0" strings written by Save; FillContent does not touch them, so they
        /// stay null until Apply is pressed once.
        /// </summary>
        string similarity;
        string latestAlarm;
        string reportDisplay;
        string alarmDeletion;
        /// <summary>
        /// The backing lists are bound as DataSource of the three combo boxes in the constructor,
        /// and their items carry the enum value as Id.
        /// </summary>
        private ObservableCollection<SimpleItemViewModel> _InitialScreenItems = new ObservableCollection<SimpleItemViewModel>();
        private ObservableCollection<SimpleItemViewModel> _DateFormatItems = new ObservableCollection<SimpleItemViewModel>();
        private ObservableCollection<SimpleItemViewModel> _TimeFormatItems = new ObservableCollection<SimpleItemViewModel>();

        string _DispFaceFrame;
        /// <summary>
        /// This is the last selection recorded by the constructor, FillContent or Save; after Save
        /// it is null if its combo box has no selection.
        /// </summary>
        private SimpleItemViewModel _InitialScreenSelectedItem;
        private SimpleItemViewModel _DateFormatSelectedItem;
        private SimpleItemViewModel _TimeFormatSelectedItem;

        /// <summary>
        /// The initial screen id
        /// </summary>
        public enum SelectableInitialScrrens
        {
            /// <summary>
            /// Values 0 to 4 follow declaration order and are the numbers FillContent reads under
            /// InitialScreen, so reordering members changes what stored numbers mean.
            /// </summary>
            Alarm,
            AlarmSearch,
            FaceSearch,
            PeopleSearch,
            StatisticalReport
        }

        /// <summary>
        /// The date format
        /// </summary>
        public enum DateFormat
        {
            /// <summary>
            /// Values 0 to 4 follow declaration order, while the combo box lists them in a
            /// different order, so lookups go by Id.
            /// </summary>
            DD_MM_YYYY,
            DD_MMM_YYYY,
            MM_DD_YYYY,
            MMM_DD_YYYY,
            YYYY_MM_DD
        }

        /// <summary>
        /// The time format
        /// </summary>
        public enum TimeFormat
        {
            /// <summary>
            /// HH_mm_ss is 0 and hh_mm_ss_tt is 1; these are the numbers FillContent expects under
            /// TimeFormat.
            /// </summary>
            HH_mm_ss,
            hh_mm_ss_tt
        }

        public ConfigPageGeneralSetting()
        {
            // This must come first, because every later step sets text or data on the controls it
            // creates.
            InitializeComponent();

            SimilarityLabel1.Text = Resources.GeneralSettingSimilarity;  //類似度ラベル文字列
            LatestAlarmLabel.Text = Resources.GeneralSettingLatestAlaram;
            ReportLabel3.Text = Resources.GeneralSettingStatisticalReport;
        
            AlarmDeLabel4.Text = Resources.GeneralSettingComfirmAlarmDel;
            InitScreenLabel5.Text = Resources.GeneralSettingInitialScreen;
            FaceFrameOnTheAlarmFaceImageLabel.Text = Resources.FaceFrameOnTheAlarmFaceImage;

            SimilarityCheckBox.Text = Resources.ON;
            LatestAlarmCheckBox.Text = Resources.ON;
            ReportDisplayCheckBox.Text = Resources.ON;
            AlarmDeletionCheckBox.Text = Resources.ON;
            FaceFrameOnTheAlarmFaceImageCheckBox.Text = Resources.ON;

            // The list order differs from the enum: StatisticalReport (Id 4) comes before
            // PeopleSearch (Id 3). This is why selection is found by Id and not by index.
            InitialScreenItems.Add(new SimpleItemViewModel(Resources.TabAlarm, (int)SelectableInitialScrrens.Alarm));
            InitialScreenItems.Add(new SimpleItemViewModel(Resources.TabAlarmSearch, (int)SelectableInitialScrrens.AlarmSearch));
            InitialScreenItems.Add(new SimpleItemViewModel(Resources.TabFaceSearch, (int)SelectableInitialScrrens.FaceSearch));
            InitialScreenItems.Add(new SimpleItemViewModel(Resources.TabStatisticalReport, (int)SelectableInitialScrrens.StatisticalReport));
            InitialScreenItems.Add(new SimpleItemViewModel(Resources.TabPeopleSearch, (int)SelectableInitialScrrens.PeopleSearch));
            // The binding shows Name and takes Id as the value, and binding a non-empty list
            // selects its first entry, here Alarm.
            InitialScreenComboBox1.DataSource = InitialScreenItems;
            InitialScreenComboBox1.DisplayMember = "Name";
            InitialScreenComboBox1.ValueMember = "Id";

            //initial screen
            SelectableInitialScrrens initialScreen = SelectableInitialScrrens.Alarm;
            // This only records the default in InitialScreenSelectedItem; Alarm is the first
            // entry, so the combo box already shows it without setting SelectedItem.
            foreach (var item in InitialScreenItems)
            {
                if (item.Id == (int)initialScreen)
                {
                    InitialScreenSelectedItem = item;
                    break;
                }
            }

            // date format
            DateFormatItems.Add(new SimpleItemViewModel(Resources.DateFormatYYYYMMDD, (int)DateFormat.YYYY_MM_DD));
            DateFormatItems.Add(new SimpleItemViewModel(Resources.DateFormatMMDDYYYY, (int)DateFormat.MM_DD_YYYY));
            DateFormatItems.Add(new SimpleItemViewModel(Resources.DateFormatMmmDDYYYY, (int)DateFormat.MMM_DD_YYYY));
            DateFormatItems.Add(new SimpleItemViewModel(Resources.DateFormatDDMMYYYY, (int)DateFormat.DD_MM_YYYY));
            DateFormatItems.Add(new SimpleItemViewModel(Resources.DateFormatDDMmmYYYY, (int)DateFormat.DD_MMM_YYYY));
            // The list runs YYYY_MM_DD (4), MM_DD_YYYY (2), MMM_DD_YYYY (3), DD_MM_YYYY (0),
            // DD_MMM_YYYY (1), so the default Id 0 is the fourth entry.
            DateFormatComboBox.DataSource = DateFormatItems;
            DateFormatComboBox.DisplayMember = "Name";
            DateFormatComboBox.ValueMember = "Id";

            DateFormat _dateFormat = DateFormat.DD_MM_YYYY;
            foreach (var item in DateFormatItems)
            {
                if (item.Id == (int)_dateFormat)
                {
                    // Its default is not the list's first entry, so the combo box shows it too.
                    DateFormatSelectedItem = item;
                    DateFormatComboBox.SelectedItem = item;
                    break;
                }
            }

            // time format
            TimeFormatItems.Add(new SimpleItemViewModel(Resources.TimeFormat24H, (int)TimeFormat.HH_mm_ss));
            TimeFormatItems.Add(new SimpleItemViewModel(Resources.TimeFormat12H, (int)TimeFormat.hh_mm_ss_tt));
            TimeFormatComboBox.DataSource = TimeFormatItems;
            TimeFormatComboBox.DisplayMember = "Name";
            TimeFormatComboBox.ValueMember = "Id";

            // HH_mm_ss, Id 0, is the first entry, so as with the initial screen only the property
            // needs setting.
            TimeFormat _timeFormat = TimeFormat.HH_mm_ss;
            foreach (var item in TimeFormatItems)
            {
                if (item.Id == (int)_timeFormat)
                {
                    TimeFormatSelectedItem = item;
                    break;
                }
            }

            button1.Text = Resources.EditApply;
        }

        // クリア処理
        internal void ClearUserControl()
        {

        }

       
        /// <summary>
        /// Each stored property is applied only if its key is present, so a missing key leaves that
        /// control at its current or default state. A check box is checked only for the exact
        /// string "1"; "0", "true" or any other text unchecks it.
        /// </summary>
        internal void FillContent(Item item)
        {
            if (item.Contains("Similarity")) { SimilarityCheckBox.Checked = (item.Properties["Similarity"] == "1") ? true : false; }
            if (item.Contains("GetLatestAlarm")) { LatestAlarmCheckBox.Checked = (item.Properties["GetLatestAlarm"] == "1") ? true : false; }
            if (item.Contains("StatisticalReport")) { ReportDisplayCheckBox.Checked = (item.Properties["StatisticalReport"] == "1") ? true : false; }
            if (item.Contains("ComfirmAlarmDel")) { AlarmDeletionCheckBox.Checked = (item.Properties["ComfirmAlarmDel"] == "1") ? true : false; }
            if (item.Contains("DispFaceFrame")) { FaceFrameOnTheAlarmFaceImageCheckBox.Checked = (item.Properties["DispFaceFrame"] == "1") ? true : false; }
            if (item.Contains("InitialScreen"))
            {
                // int.Parse throws on text that is not an integer. A number outside the enum still
                // casts, finds no matching Id and leaves the selection unchanged. Example: "3"
                // gives PeopleSearch, the fifth entry in the list.
                SelectableInitialScrrens _initialScreen = (SelectableInitialScrrens)int.Parse(item.Properties["InitialScreen"]);
                foreach (var initialScreen in InitialScreenItems)
                {
                    if (initialScreen.Id == (int)_initialScreen)
                    {
                        InitialScreenSelectedItem = initialScreen;
                        // Both the property and the combo box are set, since setting only the
                        // combo box would not update InitialScreenSelectedItem until Save.
                        InitialScreenComboBox1.SelectedItem = initialScreen;
                        break;
                    }
                }
            }

            if (item.Contains("DateFormat"))
            {
                // Example: "4" gives YYYY_MM_DD, the first list entry, and "0" gives DD_MM_YYYY,
                // the fourth.
                DateFormat _dateFormat = (DateFormat)int.Parse(item.Properties["DateFormat"]);
                foreach (var dateFormat in DateFormatItems)
                {
                    if (dateFormat.Id == (int)_dateFormat)
                    {
                        DateFormatSelectedItem = dateFormat;
                        DateFormatComboBox.SelectedItem = dateFormat;
                        break;
                    }
                }
            }

            if (item.Contains("TimeFormat"))
            {
                // Example: "1" gives hh_mm_ss_tt, the second entry; any other number leaves the
                // current time format in place.
                TimeFormat _timeFormat = (TimeFormat)int.Parse(item.Properties["TimeFormat"]);
                foreach (var timeFormat in TimeFormatItems)
                {
                    if (timeFormat.Id == (int)_timeFormat)
                    {
                        TimeFormatSelectedItem = timeFormat;
                        TimeFormatComboBox.SelectedItem = timeFormat;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// These are plain getters and setters with no change notification; the values change only
        /// when assigned, by Save or another caller.
        /// </summary>
        internal string Similarity
        {
            get { return similarity; }
            set { similarity = value; }
        }

        public string LatestAlarm
        {
            get { return latestAlarm; }
            set { latestAlarm = value; }
        }

        public string ReportDisplay
        {
           
            get { return reportDisplay; }
            set { reportDisplay = value; }
        }

        public string AlarmDeletion
        {
       
            get { return alarmDeletion; }
            set { alarmDeletion = value; }
        }

        public string DispFaceFrame
        {
            get { return _DispFaceFrame; }
            set { _DispFaceFrame = value; }
        }

        /// <summary>
        /// The setter replaces the stored reference only. A new list assigned here is not rebound
        /// to its combo box, which keeps showing the list bound in the constructor.
        /// </summary>
        public ObservableCollection<SimpleItemViewModel> InitialScreenItems
        {
            get { return _InitialScreenItems; }
            set
            {
                if (_InitialScreenItems != value)
                {
                    _InitialScreenItems = value;
                }
            }
        }

        public SimpleItemViewModel InitialScreenSelectedItem
        {
            get { return _InitialScreenSelectedItem; }
            set
            {
                if (_InitialScreenSelectedItem != value)
                {
                    _InitialScreenSelectedItem = value;
                }
            }
        }

        public ObservableCollection<SimpleItemViewModel> DateFormatItems
        {
            get { return _DateFormatItems; }
            set
            {
                if (_DateFormatItems != value)
                {
                    _DateFormatItems = value;
                }
            }
        }

        public SimpleItemViewModel DateFormatSelectedItem
        {
            get { return _DateFormatSelectedItem; }
            set
            {
                if (_DateFormatSelectedItem != value)
                {
                    _DateFormatSelectedItem = value;
                }
            }
        }


        public ObservableCollection<SimpleItemViewModel> TimeFormatItems
        {
            get { return _TimeFormatItems; }
            set
            {
                if (_TimeFormatItems != value)
                {
                    _TimeFormatItems = value;
                }
            }
        }

        public SimpleItemViewModel TimeFormatSelectedItem
        {
            get { return _TimeFormatSelectedItem; }
            set
            {
                if (_TimeFormatSelectedItem != value)
                {
                    _TimeFormatSelectedItem = value;
                }
            }
        }
        /// <summary>
        /// Save runs first, so ConfigurationChangedByUser has already fired before the confirmation
        /// dialog is shown.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            Save();
            UCDialog dlg = new UCDialog();
            dlg.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_SRV_PARAM_SAVED, false);
            dlg.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
            dlg.ExcIconVisibility(System.Windows.Visibility.Visible);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Each check box becomes "1" or "0", and each selection is cast with as, which gives null
        /// when nothing is selected. The change notification comes last, so a handler reading these
        /// properties sees the new values.
        /// </summary>
        private void Save()
        {
            Similarity = this.SimilarityCheckBox.Checked ? "1" : "0";
            LatestAlarm = this.LatestAlarmCheckBox.Checked ? "1" : "0";
            ReportDisplay = this.ReportDisplayCheckBox.Checked ? "1" : "0";
            AlarmDeletion = this.AlarmDeletionCheckBox.Checked ? "1" : "0";
            DispFaceFrame = this.FaceFrameOnTheAlarmFaceImageCheckBox.Checked ? "1" : "0";

            InitialScreenSelectedItem = this.InitialScreenComboBox1.SelectedItem as SimpleItemViewModel;
            DateFormatSelectedItem = DateFormatComboBox.SelectedItem as SimpleItemViewModel;
            TimeFormatSelectedItem = TimeFormatComboBox.SelectedItem as SimpleItemViewModel;

            // The null arguments are never used, because OnUserChange passes this control and new
            // EventArgs instead.
            OnUserChange(null, null);
        }

        private void OnUserChange(object sender, EventArgs e)
        {
            if (this.ConfigurationChangedByUser != null)
                this.ConfigurationChangedByUser(this, new EventArgs());
        }
    }

    /// <summary>
    /// combobox用のクラス
    /// </summary>
    public class SimpleItemViewModel : Common.ViewModel
    {
        /// <summary>
        /// The setters compare before assigning, so RaisePropertyChanged fires only on a real
        /// change.
        /// </summary>
        private string _Name;
        private int _Id;

        /// <summary>
        /// カスタム項目の名前
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// カスタム項目のID
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    RaisePropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name">custom item name</param>
        /// <param name="id">custom item id</param>
        public SimpleItemViewModel(string name, int id)
        {
            // An id of 0 equals the field's default, so that assignment raises no change
            // notification; Id still reads 0.
            Name = name;
            Id = id;
        }
    }
}
