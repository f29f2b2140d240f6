/*
 * Backs the general-settings page by holding an editable copy of the general settings as bindable
 * properties and reporting each user change through DataModifiedEvent. SetSettingData fills the
 * page from DataStoreAccess.GeneralSettings and GetSettingData writes it back, so a host loads
 * with the first and saves with the second. GetSettingData should only run once each drop-down has
 * a selection. The category list is edited through the Add and Properties commands, which open
 * WindowCategoryEdit, and the Remove command, which acts on the current selection. Every change in
 * count makes the Add command re-check its cap. The three drop-down lists hold name/id pairs whose
 * ids are enum values, which is how stored integers are matched back to list entries.
 */
using System;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.Window;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    /// <summary>
    /// View model for the general-settings page; the nested SimpleItemViewModel and the three enums
    /// below supply the drop-down entries and the integer codes that are persisted.
    /// </summary>
    internal class UCGeneralSettingViewModel : Common.ViewModel
    {
        #region Contant
        /// <summary>
        /// Upper limit on categories; AddCommandCanExecute disables Add once CategoryItems.Count
        /// reaches it, so with 10 categories Add stays greyed out until one is removed.
        /// </summary>
        private const int MaxCategoryCount = 10;
        #endregion


        #region variable
        public CategoryInfo _SelectedCategoryItem = null;

        private ObservableCollection<CategoryInfo> _CategoryItems = new ObservableCollection<CategoryInfo>();

        /// <summary>
        /// The five flags mirror the boolean fields of GeneralSettings one-to-one, and
        /// SetSettingData and GetSettingData copy them in each direction.
        /// </summary>
        private bool _Similarity = false;
        private bool _GetLatestAlarm = false;
        private bool _StatisticalReport = false;
        private bool _ComfirmAlarmDel = false;
        private bool _DispFaceFrame = false;

        /// <summary>
        /// Each selected item points into the list beside it; it stays null until SetSettingData or
        /// the view picks one, and GetSettingData reads its Id without a null check.
        /// </summary>
        private SimpleItemViewModel _InitialScreenSelectedItem = null;
        private ObservableCollection<SimpleItemViewModel> _InitialScreenItems = new ObservableCollection<SimpleItemViewModel>();

        private SimpleItemViewModel _DateFormatSelectedItem = null;
        private ObservableCollection<SimpleItemViewModel> _DateFormatItems = new ObservableCollection<SimpleItemViewModel>();

        private SimpleItemViewModel _TimeFormatSelectedItem = null;
        private ObservableCollection<SimpleItemViewModel> _TimeFormatItems = new ObservableCollection<SimpleItemViewModel>();

        /// <summary>
        /// Commands are built lazily on first read of their properties and reused afterwards, so
        /// RaiseCanExecuteChanged always targets the same instance the view is bound to.
        /// </summary>
        ICommand _AddCommand = null;
        ICommand _RemoveCommand = null;
        ICommand _PropertiesCommand = null;
        #endregion

        public UCGeneralSettingViewModel()
        {
            // Display order differs from enum order: StatisticalReport is listed before
            // PeopleSearch although its value is 4 and PeopleSearch's is 3. Entries are matched by
            // Id, never by position, so this order only affects what the user sees.
            InitialScreenItems.Add(new SimpleItemViewModel(Properties.Resources.TabAlarm, (int)SelectableInitialScrrens.Alarm));
            InitialScreenItems.Add(new SimpleItemViewModel(Properties.Resources.TabAlarmSearch, (int)SelectableInitialScrrens.AlarmSearch));
            InitialScreenItems.Add(new SimpleItemViewModel(Properties.Resources.TabFaceSearch, (int)SelectableInitialScrrens.FaceSearch));
            InitialScreenItems.Add(new SimpleItemViewModel(Properties.Resources.TabStatisticalReport, (int)SelectableInitialScrrens.StatisticalReport));
            InitialScreenItems.Add(new SimpleItemViewModel(Properties.Resources.TabPeopleSearch, (int)SelectableInitialScrrens.PeopleSearch));

            // Date formats likewise carry the enum value as Id; YYYY_MM_DD is first on screen but
            // has value 4.
            DateFormatItems.Add(new SimpleItemViewModel(Properties.Resources.DateFormatYYYYMMDD, (int)DateFormat.YYYY_MM_DD));
            DateFormatItems.Add(new SimpleItemViewModel(Properties.Resources.DateFormatMMDDYYYY, (int)DateFormat.MM_DD_YYYY));
            DateFormatItems.Add(new SimpleItemViewModel(Properties.Resources.DateFormatMmmDDYYYY, (int)DateFormat.MMM_DD_YYYY));
            DateFormatItems.Add(new SimpleItemViewModel(Properties.Resources.DateFormatDDMMYYYY, (int)DateFormat.DD_MM_YYYY));
            DateFormatItems.Add(new SimpleItemViewModel(Properties.Resources.DateFormatDDMmmYYYY, (int)DateFormat.DD_MMM_YYYY));

            TimeFormatItems.Add(new SimpleItemViewModel(Properties.Resources.TimeFormat24H, (int)TimeFormat.HH_mm_ss));
            TimeFormatItems.Add(new SimpleItemViewModel(Properties.Resources.TimeFormat12H, (int)TimeFormat.hh_mm_ss_tt));
        }

        /// <summary>
        /// Raised for changes to the flags, the three selections and the category list, but not for
        /// selecting a category or replacing a whole drop-down list.
        /// </summary>
        public event EventHandler DataModifiedEvent;
        private void DataModified()
        {
            // Skips raising when no handler is attached.
            if (DataModifiedEvent != null)
                DataModifiedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Adding, removing and clearing go through these helpers so that the Add command re-checks
        /// the category cap and listeners hear of the change. SetSettingData instead fills the
        /// collection directly so that loading does not count as an edit.
        /// </summary>
        public void CategoryItemsAdd(CategoryInfo item)
        {
            CategoryItems.Add(item);
            RaisePropertyChanged("CategoryItems");
            RaiseCanExecuteChanged(AddCommand);

            DataModified();
        }
        public void CategoryItemsRemove(CategoryInfo item)
        {
            CategoryItems.Remove(item);
            RaisePropertyChanged("CategoryItems");
            RaiseCanExecuteChanged(AddCommand);

            DataModified();
        }
        public void CategoryItemsClear()
        {
            CategoryItems.Clear();
            RaisePropertyChanged("CategoryItems");
            RaiseCanExecuteChanged(AddCommand);

            DataModified();
        }
        public ObservableCollection<CategoryInfo> CategoryItems
        {
            get
            {
                return _CategoryItems;
            }
        }
        /// <summary>
        /// Selection only: changing it does not mark the settings as modified. Remove and
        /// Properties are enabled only while it is non-null, so their CanExecute is re-queried
        /// here.
        /// </summary>
        public CategoryInfo SelectedCategoryItem
        {
            get
            {
                return _SelectedCategoryItem;
            }
            set
            {
                if (_SelectedCategoryItem != value)
                {
                    _SelectedCategoryItem = value;
                    RaisePropertyChanged("SelectedCategoryItem");
                    RaiseCanExecuteChanged(RemoveCommand);
                    RaiseCanExecuteChanged(PropertiesCommand);
                }
            }
        }

        /// <summary>
        /// Each flag setter ignores assignment of the current value, so loading a value equal to
        /// the one already shown raises neither PropertyChanged nor DataModifiedEvent.
        /// </summary>
        public bool Similarity
        {
            get
            {
                return _Similarity;
            }
            set
            {
                if (_Similarity != value)
                {
                    _Similarity = value;
                    RaisePropertyChanged("Similarity");
                    DataModified();
                }
            }
        }

        public bool GetLatestAlarm
        {
            get
            {
                return _GetLatestAlarm;
            }
            set
            {
                if (_GetLatestAlarm != value)
                {
                    _GetLatestAlarm = value;
                    RaisePropertyChanged("GetLatestAlarm");
                    DataModified();
                }
            }
        }

        public bool StatisticalReport
        {
            get
            {
                return _StatisticalReport;
            }
            set
            {
                if (_StatisticalReport != value)
                {
                    _StatisticalReport = value;
                    RaisePropertyChanged("StatisticalReport");
                    DataModified();
                }
            }
        }

        /// <summary>
        /// アラーム一覧 削除時の警告表示確認
        /// </summary>
        public bool ComfirmAlarmDel
        {
            get
            {
                return _ComfirmAlarmDel;
            }
            set
            {
                if (_ComfirmAlarmDel != value)
                {
                    _ComfirmAlarmDel = value;
                    RaisePropertyChanged("ComfirmAlarmDel");
                    DataModified();
                }
            }
        }

        /// <summary>
        /// ライブ映像のみ：顔検出枠を表示するか
        /// </summary>
        public bool DispFaceFrame
        {
            get
            {
                return _DispFaceFrame;
            }
            set
            {
                if (_DispFaceFrame != value)
                {
                    _DispFaceFrame = value;
                    RaisePropertyChanged("DispFaceFrame");
                    DataModified();
                }
            }
        }

        /// <summary>
        /// Replacing the whole list raises no DataModifiedEvent, and the matching selected item is
        /// not reset here.
        /// </summary>
        public ObservableCollection<SimpleItemViewModel> InitialScreenItems
        {
            get
            {
                return _InitialScreenItems;
            }
            set
            {
                if (_InitialScreenItems != value)
                {
                    _InitialScreenItems = value;
                    RaisePropertyChanged("InitialScreenItems");
                }
            }
        }
        /// <summary>
        /// Setting this to a different entry, including from SetSettingData, counts as a
        /// modification.
        /// </summary>
        public SimpleItemViewModel InitialScreenSelectedItem
        {
            get
            {
                return _InitialScreenSelectedItem;
            }
            set
            {
                if (_InitialScreenSelectedItem != value)
                {
                    _InitialScreenSelectedItem = value;
                    RaisePropertyChanged("InitialScreenSelectedItem");
                    DataModified();
                }
            }
        }

        public ObservableCollection<SimpleItemViewModel> DateFormatItems
        {
            get
            {
                return _DateFormatItems;
            }
            set
            {
                if (_DateFormatItems != value)
                {
                    _DateFormatItems = value;
                    RaisePropertyChanged("DateFormatItems");
                }
            }
        }
        public SimpleItemViewModel DateFormatSelectedItem
        {
            get
            {
                return _DateFormatSelectedItem;
            }
            set
            {
                if (_DateFormatSelectedItem != value)
                {
                    _DateFormatSelectedItem = value;
                    RaisePropertyChanged("DateFormatSelectedItem");
                    DataModified();
                }
            }
        }

        public ObservableCollection<SimpleItemViewModel> TimeFormatItems
        {
            get
            {
                return _TimeFormatItems;
            }
            set
            {
                if (_TimeFormatItems != value)
                {
                    _TimeFormatItems = value;
                    RaisePropertyChanged("TimeFormatItems");
                }
            }
        }
        public SimpleItemViewModel TimeFormatSelectedItem
        {
            get
            {
                return _TimeFormatSelectedItem;
            }
            set
            {
                if (_TimeFormatSelectedItem != value)
                {
                    _TimeFormatSelectedItem = value;
                    RaisePropertyChanged("TimeFormatSelectedItem");
                    DataModified();
                }
            }
        }

        #region Setting Value Notify
        /// <summary>
        /// Copies the stored settings into the page. Categories are filled through the collection
        /// itself, so that part raises no DataModifiedEvent; AddCommand's CanExecuteChanged is
        /// raised after it, since the cap depends on the count. Every other value goes through its
        /// setter, which raises DataModifiedEvent whenever the loaded value differs from the
        /// current one.
        /// </summary>
        public void SetSettingData()
        {
            CategoryItems.Clear();
            foreach (CategoryInfo info in DataStoreAccess.GeneralSettings.Categories)
            {
                CategoryItems.Add(info);
            }
            RaiseCanExecuteChanged(AddCommand);

            Similarity = DataStoreAccess.GeneralSettings.Similarity;

            GetLatestAlarm = DataStoreAccess.GeneralSettings.GetLatestAlarm;

            StatisticalReport = DataStoreAccess.GeneralSettings.StatisticalReport;

            ComfirmAlarmDel = DataStoreAccess.GeneralSettings.ComfirmAlarmDel;

            DispFaceFrame = DataStoreAccess.GeneralSettings.DispFaceFrame;

            SelectableInitialScrrens selectableInitialScrrens = SelectableInitialScrrens.Alarm;
            // A stored value outside the enum, for example 9, fails Enum.IsDefined, so the Alarm
            // default is used. Every enum member has a list entry, so this method always finds and
            // selects one.
            if (Enum.IsDefined(typeof(SelectableInitialScrrens), DataStoreAccess.GeneralSettings.InitialScreen))
            {
                selectableInitialScrrens = (SelectableInitialScrrens)DataStoreAccess.GeneralSettings.InitialScreen;
            }
            // Ids in the list are distinct, so the first match is the only one.
            foreach (SimpleItemViewModel item in InitialScreenItems)
            {
                if (item.Id == (int)selectableInitialScrrens)
                {
                    InitialScreenSelectedItem = item;
                    break;
                }
            }

            // Fallback for dates is DD_MM_YYYY (value 0). For example, a stored 4 passes the check
            // and becomes YYYY_MM_DD, and the loop then selects the first list entry, whose Id is
            // 4.
            DateFormat dateFormat = DateFormat.DD_MM_YYYY;
            if (Enum.IsDefined(typeof(DateFormat), DataStoreAccess.GeneralSettings.DateFormat))
            {
                dateFormat = (DateFormat)DataStoreAccess.GeneralSettings.DateFormat;
            }
            foreach (SimpleItemViewModel item in DateFormatItems)
            {
                if (item.Id == (int)dateFormat)
                {
                    DateFormatSelectedItem = item;
                    break;
                }
            }

            // Time fallback is the 24-hour HH_mm_ss (value 0); both enum values have list entries,
            // so one is always selected.
            TimeFormat timeFormat = TimeFormat.HH_mm_ss;
            if (Enum.IsDefined(typeof(TimeFormat), DataStoreAccess.GeneralSettings.TimeFormat))
            {
                timeFormat = (TimeFormat)DataStoreAccess.GeneralSettings.TimeFormat;
            }
            foreach (SimpleItemViewModel item in TimeFormatItems)
            {
                if (item.Id == (int)timeFormat)
                {
                    TimeFormatSelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the page back into DataStoreAccess.GeneralSettings, the reverse of
        /// SetSettingData. Categories are replaced wholesale in the page's current order. The three
        /// selected items are dereferenced, so this must run only after each has been selected, as
        /// SetSettingData does, or it throws NullReferenceException.
        /// </summary>
        public void GetSettingData()
        {
            DataStoreAccess.GeneralSettings.Categories.Clear();
            foreach (CategoryInfo info in CategoryItems)
            {
                DataStoreAccess.GeneralSettings.Categories.Add(info);
            }

            DataStoreAccess.GeneralSettings.Similarity = Similarity;

            DataStoreAccess.GeneralSettings.GetLatestAlarm = GetLatestAlarm;

            DataStoreAccess.GeneralSettings.StatisticalReport = StatisticalReport;

            DataStoreAccess.GeneralSettings.ComfirmAlarmDel = ComfirmAlarmDel;

            DataStoreAccess.GeneralSettings.DispFaceFrame = DispFaceFrame;

            // Stores the enum's integer value, which SetSettingData later validates with
            // Enum.IsDefined.
            DataStoreAccess.GeneralSettings.InitialScreen = InitialScreenSelectedItem.Id;

            DataStoreAccess.GeneralSettings.DateFormat = DateFormatSelectedItem.Id;

            DataStoreAccess.GeneralSettings.TimeFormat = TimeFormatSelectedItem.Id;
        }
        #endregion

        #region CategoryItems
        /// <summary>
        /// Opens the category editor in New mode as a modal dialog. ShowDialog returns a nullable
        /// bool, and only an explicit true adds the result, so cancelling or closing the window
        /// leaves the list unchanged.
        /// </summary>
        private void AddCommandExecute(object parameter)
        {
            var category = new WindowCategoryEdit(WindowCategoryEditViewModel.EditModeType.New);
            category.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            if (true == category.ShowDialog())
                CategoryItemsAdd(category.vm.GetInfo());
        }
        private bool AddCommandCanExecute(object parameter)
        {
            // Using >= rather than == keeps Add disabled even when more than MaxCategoryCount
            // entries were loaded, since SetSettingData adds stored categories without checking
            // the cap.
            if (CategoryItems.Count >= MaxCategoryCount)
                return false;

            return true;
        }
        public ICommand AddCommand
        {
            get
            {
                if (_AddCommand == null)
                {
                    _AddCommand = new Common.DelegateCommand
                    {
                        ExecuteHandler = AddCommandExecute,
                        CanExecuteHandler = AddCommandCanExecute,
                    };
                }

                return _AddCommand;
            }
        }


        private void RemoveCommandExecute(object parameter)
        {
            // Guards against a call without a selection, because an ICommand can be executed by
            // callers that never consult CanExecute.
            if (SelectedCategoryItem != null)
            {
                CategoryItemsRemove(SelectedCategoryItem);
            }
        }
        private bool RemoveCommandCanExecute(object parameter)
        {
            if (SelectedCategoryItem == null)
                return false;

            return true;
        }
        public ICommand RemoveCommand
        {
            get
            {
                if (_RemoveCommand == null)
                {
                    _RemoveCommand = new Common.DelegateCommand
                    {
                        ExecuteHandler = RemoveCommandExecute,
                        CanExecuteHandler = RemoveCommandCanExecute,
                    };
                }

                return _RemoveCommand;
            }
        }

        /// <summary>
        /// Opens the editor in Edit mode, preloaded with the selected category. On OK the result
        /// replaces the item at the same index, keeping list order. The Contains check skips the
        /// swap if the selected category is no longer in the list when the dialog closes. The count
        /// is unchanged, so Add is not re-queried, but DataModified is called directly because the
        /// indexer bypasses the helpers.
        /// </summary>
        private void PropertiesCommandExecute(object parameter)
        {
            if (SelectedCategoryItem != null)
            {
                var category = new WindowCategoryEdit(WindowCategoryEditViewModel.EditModeType.Edit);
                category.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                category.vm.SetInfo(SelectedCategoryItem);
                if ((true == category.ShowDialog())
                    && CategoryItems.Contains(SelectedCategoryItem))
                {
                    CategoryItems[CategoryItems.IndexOf(SelectedCategoryItem)] = category.vm.GetInfo();
                    DataModified();
                }
            }
        }
        private bool PropertiesCommandCanExecute(object parameter)
        {
            if (SelectedCategoryItem == null)
                return false;

            return true;
        }
        public ICommand PropertiesCommand
        {
            get
            {
                if (_PropertiesCommand == null)
                {
                    _PropertiesCommand = new Common.DelegateCommand
                    {
                        ExecuteHandler = PropertiesCommandExecute,
                        CanExecuteHandler = PropertiesCommandCanExecute,
                    };
                }

                return _PropertiesCommand;
            }
        }
        #endregion

        #region class SimpleItemViewModel
        /// <summary>
        /// Name/id pair for the drop-down lists: Name is the resource text shown to the user and Id
        /// is the enum value written to settings.
        /// </summary>
        public class SimpleItemViewModel : Common.ViewModel
        {
            private string _Name = null;
            private int _Id = 0;

            public string Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    if (_Name != value)
                    {
                        _Name = value;
                        RaisePropertyChanged("Name");
                    }
                }
            }
            public int Id
            {
                get
                {
                    return _Id;
                }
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
            /// Assigns through the setters, so each new instance starts with the given name and id.
            /// </summary>
            public SimpleItemViewModel(string name, int id)
            {
                Name = name;
                Id = id;
            }
        }
        #endregion

        #region enum
        /// <summary>
        /// Members take implicit values 0 to 4 in declaration order, and these integers are what
        /// the settings store keeps, so reordering or inserting members changes the meaning of
        /// values already saved.
        /// </summary>
        public enum SelectableInitialScrrens
        {
            Alarm,
            AlarmSearch,
            FaceSearch,
            PeopleSearch,
            StatisticalReport,
        }
        /// <summary>
        /// The same rule applies here: the implicit values 0 to 4 are persisted, and the load
        /// fallback DD_MM_YYYY is 0 only while it stays first.
        /// </summary>
        public enum DateFormat
        {
            DD_MM_YYYY,
            DD_MMM_YYYY,
            MM_DD_YYYY,
            MMM_DD_YYYY,
            YYYY_MM_DD,
        }
        /// <summary>
        /// HH_mm_ss is 0 (24-hour) and hh_mm_ss_tt is 1 (12-hour with an AM/PM designator), and
        /// both are persisted as these integers.
        /// </summary>
        public enum TimeFormat
        {
            HH_mm_ss,
            hh_mm_ss_tt,
        }
        #endregion
    }
}
