/*
 * Keeps the per-function level permissions and the per-user operation levels for a user-management
 * panel, and moves them between the bindable properties and DataStoreAccess.UserSettings.
 * SetSettingData loads: it copies each stored UserLevelInfo into six flag properties per function,
 * then rebuilds UserItems by matching server users against stored users. GetSettingData saves: it
 * clears the store's level list and user list and refills both from the current properties and
 * UserItems. Every changed flag and every Level change on a listed user goes through DataModified,
 * which raises DataModifiedEvent so the host can track edits. Row handlers are detached before
 * UserItems is rebuilt and attached again afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.Common;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    /// <summary>
    /// UCのビューモデルクラス
    /// </summary>
    class UCUserManagementViewModel : Calbevia.Plugins.FaceMatching.Common.ViewModel
    {
        /// <summary>
        /// ユーザー毎の操作レベルを設定する目的で、
        /// 操作レベル名とフラグ割り当て済みのオブジェクトクラス
        /// </summary>
        public class UserInfo_NotifyPropertyChanged : UserInfo, INotifyPropertyChanged
        {
            /// <summary>
            /// Two kinds of listener use this event: UI bindings on the row, and
            /// Item_PropertyChanged, which the view model attaches in SetupCollectionItemsEvnt.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The handler is copied into a local first, so an unsubscribe between the null check
            /// and the call cannot make the call run on null.
            /// </summary>
            protected void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// id, name and level go to the UserInfo base. The admin flag is written straight to
            /// the field because its setter is private and needs no notification, so a row's admin
            /// status is fixed once it is built.
            /// </summary>
            public UserInfo_NotifyPropertyChanged(long id, string name, UserManageLevels lv, bool isadmin) : base(id, name, lv) { _IsAdmin = isadmin; }

            /// <summary>
            /// ユーザ毎の操作レベル
            /// </summary>
            public new UserManageLevels Level
            {
                // The new modifier hides UserInfo.Level rather than overriding it. An assignment
                // made through a UserInfo-typed reference updates base.Level but raises no
                // notification, so level edits must go through this type for DataModifiedEvent to
                // fire.
                get { return base.Level; }
                set
                {
                    // Assigning the level a row already has raises nothing. Reselecting the
                    // current level in the UI therefore does not count as a modification.
                    if (base.Level != value)
                    {
                        base.Level = value;
                        // The "Level" notification reaches Item_PropertyChanged, which turns a
                        // per-user level edit into DataModifiedEvent for the host.
                        RaisePropertyChanged("Level");
                    }
                }
            }

            /// <summary>
            /// サーバー管理者がユーザー管理に表示されているかを表すフラグ
            /// true: embedded表示
            /// </summary>
            private bool _IsAdmin;
            /// <summary>
            /// Only the constructor sets this. SetSettingData takes the value from the server
            /// entry, and admin rows are always built with Level0 whatever level the stored
            /// settings hold.
            /// </summary>
            public bool IsAdmin
            {
                get { return _IsAdmin; }
                private set { _IsAdmin = value; }
            }

            /// <summary>
            /// サーバー管理者がユーザー管理に表示されているかを表すフラグ
            /// ボタン enable/disable制御用
            /// </summary>
            public bool IsNotAdmin
            {
                // This is derived from IsAdmin, which never changes after construction, so it
                // never needs a change notification of its own.
                get { return !IsAdmin; }
            }
        }

        /// <summary>
        /// サーバー上からgetしてきた情報を格納するためのクラス
        /// </summary>
        private class ServerUserInfo
        {
            /// <summary>
            /// This is a read-only snapshot of one server-side user. GetServerUserInfo produces it,
            /// and SetSettingData uses it only to build UserItems.
            /// </summary>
            public long UserID { get; private set; }
            public string UserName { get; private set; }
            public bool IsAdmin { get; private set; }
            public ServerUserInfo(long id, string name, bool isadmin) { UserID = id; UserName = name; IsAdmin = isadmin; }
        }

        #region フラグ割り当て
        /// <summary>
        /// This is the backing field for Lv1 of the Alarm function. It is declared above the Lv0
        /// property, which has no backing field at all.
        /// </summary>
        private bool _UserLevelRTAlarmLv1;
        public bool UserLevelRTAlarmLv0
        {
            // Lv0 of every function reads as true. SetSettingData assigns a stored Level0 to this
            // property with no effect, and GetSettingData always writes true for Level0, so Level0
            // is granted each of the eight functions.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelRTAlarmLv1
        {
            get
            {
                return _UserLevelRTAlarmLv1;
            }
            set
            {
                // The equality guard keeps loading from marking data as modified when a stored
                // value matches the current one. For example, if the flag is false and
                // SetSettingData assigns true, both the notification and DataModifiedEvent fire
                // during the load.
                if (_UserLevelRTAlarmLv1 != value)
                {
                    _UserLevelRTAlarmLv1 = value;
                    // The property notification is raised before DataModified, so bindings show
                    // the new value before the host learns of the change.
                    this.RaisePropertyChanged("UserLevelRTAlarmLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelRTAlarmLv2;
        /// <summary>
        /// This flag and the ones below for the Alarm function follow the Lv1 pattern: they hold a
        /// value, notify only on a real change, and report the change through DataModified.
        /// </summary>
        public bool UserLevelRTAlarmLv2
        {
            get
            {
                return _UserLevelRTAlarmLv2;
            }
            set
            {
                if (_UserLevelRTAlarmLv2 != value)
                {
                    _UserLevelRTAlarmLv2 = value;
                    this.RaisePropertyChanged("UserLevelRTAlarmLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelRTAlarmLv3;
        public bool UserLevelRTAlarmLv3
        {
            get
            {
                return _UserLevelRTAlarmLv3;
            }
            set
            {
                if (_UserLevelRTAlarmLv3 != value)
                {
                    _UserLevelRTAlarmLv3 = value;
                    this.RaisePropertyChanged("UserLevelRTAlarmLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelRTAlarmLv4;
        public bool UserLevelRTAlarmLv4
        {
            get
            {
                return _UserLevelRTAlarmLv4;
            }
            set
            {
                if (_UserLevelRTAlarmLv4 != value)
                {
                    _UserLevelRTAlarmLv4 = value;
                    this.RaisePropertyChanged("UserLevelRTAlarmLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelRTAlarmLv5;
        public bool UserLevelRTAlarmLv5
        {
            get
            {
                return _UserLevelRTAlarmLv5;
            }
            set
            {
                if (_UserLevelRTAlarmLv5 != value)
                {
                    _UserLevelRTAlarmLv5 = value;
                    this.RaisePropertyChanged("UserLevelRTAlarmLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the FaceRegistration function. SetSettingData and
        /// GetSettingData map the FaceRegist group to that function.
        /// </summary>
        private bool _UserLevelFaceRegistLv1;
        public bool UserLevelFaceRegistLv0
        {
            // As with every Lv0 property, the getter fixes this permission to true and the setter
            // discards input. A binding can show the box, but the box cannot be unticked in
            // effect.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelFaceRegistLv1
        {
            get
            {
                return _UserLevelFaceRegistLv1;
            }
            set
            {
                // Only a change from the current value reaches DataModified. A checkbox that
                // echoes its own value back to the property therefore raises no spurious
                // modification event.
                if (_UserLevelFaceRegistLv1 != value)
                {
                    _UserLevelFaceRegistLv1 = value;
                    this.RaisePropertyChanged("UserLevelFaceRegistLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelFaceRegistLv2;
        public bool UserLevelFaceRegistLv2
        {
            get
            {
                return _UserLevelFaceRegistLv2;
            }
            set
            {
                if (_UserLevelFaceRegistLv2 != value)
                {
                    _UserLevelFaceRegistLv2 = value;
                    this.RaisePropertyChanged("UserLevelFaceRegistLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelFaceRegistLv3;
        public bool UserLevelFaceRegistLv3
        {
            get
            {
                return _UserLevelFaceRegistLv3;
            }
            set
            {
                if (_UserLevelFaceRegistLv3 != value)
                {
                    _UserLevelFaceRegistLv3 = value;
                    this.RaisePropertyChanged("UserLevelFaceRegistLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelFaceRegistLv4;
        public bool UserLevelFaceRegistLv4
        {
            get
            {
                return _UserLevelFaceRegistLv4;
            }
            set
            {
                if (_UserLevelFaceRegistLv4 != value)
                {
                    _UserLevelFaceRegistLv4 = value;
                    this.RaisePropertyChanged("UserLevelFaceRegistLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelFaceRegistLv5;
        public bool UserLevelFaceRegistLv5
        {
            get
            {
                return _UserLevelFaceRegistLv5;
            }
            set
            {
                if (_UserLevelFaceRegistLv5 != value)
                {
                    _UserLevelFaceRegistLv5 = value;
                    this.RaisePropertyChanged("UserLevelFaceRegistLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the DiplayAlarmDisplayFaceSearchResult function,
        /// which is the enum member the load and save code use for the DispSearchResult group.
        /// </summary>
        private bool _UserLevelDispSearchResultLv1;
        public bool UserLevelDispSearchResultLv0
        {
            // Lv0 for the DispSearchResult group is fixed to true, like the other Lv0 properties.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelDispSearchResultLv1
        {
            get
            {
                return _UserLevelDispSearchResultLv1;
            }
            set
            {
                // Unlike UserInfo_NotifyPropertyChanged, these flags use the base ViewModel's
                // RaisePropertyChanged. The name string must match the property name exactly, or
                // bound controls will not refresh.
                if (_UserLevelDispSearchResultLv1 != value)
                {
                    _UserLevelDispSearchResultLv1 = value;
                    this.RaisePropertyChanged("UserLevelDispSearchResultLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDispSearchResultLv2;
        public bool UserLevelDispSearchResultLv2
        {
            get
            {
                return _UserLevelDispSearchResultLv2;
            }
            set
            {
                if (_UserLevelDispSearchResultLv2 != value)
                {
                    _UserLevelDispSearchResultLv2 = value;
                    this.RaisePropertyChanged("UserLevelDispSearchResultLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDispSearchResultLv3;
        public bool UserLevelDispSearchResultLv3
        {
            get
            {
                return _UserLevelDispSearchResultLv3;
            }
            set
            {
                if (_UserLevelDispSearchResultLv3 != value)
                {
                    _UserLevelDispSearchResultLv3 = value;
                    this.RaisePropertyChanged("UserLevelDispSearchResultLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDispSearchResultLv4;
        public bool UserLevelDispSearchResultLv4
        {
            get
            {
                return _UserLevelDispSearchResultLv4;
            }
            set
            {
                if (_UserLevelDispSearchResultLv4 != value)
                {
                    _UserLevelDispSearchResultLv4 = value;
                    this.RaisePropertyChanged("UserLevelDispSearchResultLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDispSearchResultLv5;
        public bool UserLevelDispSearchResultLv5
        {
            get
            {
                return _UserLevelDispSearchResultLv5;
            }
            set
            {
                if (_UserLevelDispSearchResultLv5 != value)
                {
                    _UserLevelDispSearchResultLv5 = value;
                    this.RaisePropertyChanged("UserLevelDispSearchResultLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the DeleteFaceAlarm function, which the load and
        /// save code pair with the DeleteAlarm group.
        /// </summary>
        private bool _UserLevelDeleteAlarmLv1;
        public bool UserLevelDeleteAlarmLv0
        {
            // Lv0 for the DeleteAlarm group is fixed to true.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelDeleteAlarmLv1
        {
            get
            {
                return _UserLevelDeleteAlarmLv1;
            }
            set
            {
                // A change here fires DataModifiedEvent even when no user currently holds this
                // level, because the flags are stored per function and per level, not per user.
                if (_UserLevelDeleteAlarmLv1 != value)
                {
                    _UserLevelDeleteAlarmLv1 = value;
                    this.RaisePropertyChanged("UserLevelDeleteAlarmLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDeleteAlarmLv2;
        public bool UserLevelDeleteAlarmLv2
        {
            get
            {
                return _UserLevelDeleteAlarmLv2;
            }
            set
            {
                if (_UserLevelDeleteAlarmLv2 != value)
                {
                    _UserLevelDeleteAlarmLv2 = value;
                    this.RaisePropertyChanged("UserLevelDeleteAlarmLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDeleteAlarmLv3;
        public bool UserLevelDeleteAlarmLv3
        {
            get
            {
                return _UserLevelDeleteAlarmLv3;
            }
            set
            {
                if (_UserLevelDeleteAlarmLv3 != value)
                {
                    _UserLevelDeleteAlarmLv3 = value;
                    this.RaisePropertyChanged("UserLevelDeleteAlarmLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDeleteAlarmLv4;
        public bool UserLevelDeleteAlarmLv4
        {
            get
            {
                return _UserLevelDeleteAlarmLv4;
            }
            set
            {
                if (_UserLevelDeleteAlarmLv4 != value)
                {
                    _UserLevelDeleteAlarmLv4 = value;
                    this.RaisePropertyChanged("UserLevelDeleteAlarmLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelDeleteAlarmLv5;
        public bool UserLevelDeleteAlarmLv5
        {
            get
            {
                return _UserLevelDeleteAlarmLv5;
            }
            set
            {
                if (_UserLevelDeleteAlarmLv5 != value)
                {
                    _UserLevelDeleteAlarmLv5 = value;
                    this.RaisePropertyChanged("UserLevelDeleteAlarmLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the OutputFaceAlarmSearchList function, which the
        /// load and save code pair with the OutputAlarmList group.
        /// </summary>
        private bool _UserLevelOutputAlarmListLv1;
        public bool UserLevelOutputAlarmListLv0
        {
            // Lv0 for the OutputAlarmList group is fixed to true.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelOutputAlarmListLv1
        {
            get
            {
                return _UserLevelOutputAlarmListLv1;
            }
            set
            {
                if (_UserLevelOutputAlarmListLv1 != value)
                {
                    _UserLevelOutputAlarmListLv1 = value;
                    this.RaisePropertyChanged("UserLevelOutputAlarmListLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputAlarmListLv2;
        public bool UserLevelOutputAlarmListLv2
        {
            get
            {
                return _UserLevelOutputAlarmListLv2;
            }
            set
            {
                if (_UserLevelOutputAlarmListLv2 != value)
                {
                    _UserLevelOutputAlarmListLv2 = value;
                    this.RaisePropertyChanged("UserLevelOutputAlarmListLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputAlarmListLv3;
        public bool UserLevelOutputAlarmListLv3
        {
            get
            {
                return _UserLevelOutputAlarmListLv3;
            }
            set
            {
                if (_UserLevelOutputAlarmListLv3 != value)
                {
                    _UserLevelOutputAlarmListLv3 = value;
                    this.RaisePropertyChanged("UserLevelOutputAlarmListLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputAlarmListLv4;
        public bool UserLevelOutputAlarmListLv4
        {
            get
            {
                return _UserLevelOutputAlarmListLv4;
            }
            set
            {
                if (_UserLevelOutputAlarmListLv4 != value)
                {
                    _UserLevelOutputAlarmListLv4 = value;
                    this.RaisePropertyChanged("UserLevelOutputAlarmListLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputAlarmListLv5;
        public bool UserLevelOutputAlarmListLv5
        {
            get
            {
                return _UserLevelOutputAlarmListLv5;
            }
            set
            {
                if (_UserLevelOutputAlarmListLv5 != value)
                {
                    _UserLevelOutputAlarmListLv5 = value;
                    this.RaisePropertyChanged("UserLevelOutputAlarmListLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the PeopleSearch function.
        /// </summary>
        private bool _UserLevelPeopleSearchLv1;
        public bool UserLevelPeopleSearchLv0
        {
            // Lv0 for the PeopleSearch group is fixed to true.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelPeopleSearchLv1
        {
            get
            {
                return _UserLevelPeopleSearchLv1;
            }
            set
            {
                if (_UserLevelPeopleSearchLv1 != value)
                {
                    _UserLevelPeopleSearchLv1 = value;
                    this.RaisePropertyChanged("UserLevelPeopleSearchLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelPeopleSearchLv2;
        public bool UserLevelPeopleSearchLv2
        {
            get
            {
                return _UserLevelPeopleSearchLv2;
            }
            set
            {
                if (_UserLevelPeopleSearchLv2 != value)
                {
                    _UserLevelPeopleSearchLv2 = value;
                    this.RaisePropertyChanged("UserLevelPeopleSearchLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelPeopleSearchLv3;
        public bool UserLevelPeopleSearchLv3
        {
            get
            {
                return _UserLevelPeopleSearchLv3;
            }
            set
            {
                if (_UserLevelPeopleSearchLv3 != value)
                {
                    _UserLevelPeopleSearchLv3 = value;
                    this.RaisePropertyChanged("UserLevelPeopleSearchLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelPeopleSearchLv4;
        public bool UserLevelPeopleSearchLv4
        {
            get
            {
                return _UserLevelPeopleSearchLv4;
            }
            set
            {
                if (_UserLevelPeopleSearchLv4 != value)
                {
                    _UserLevelPeopleSearchLv4 = value;
                    this.RaisePropertyChanged("UserLevelPeopleSearchLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelPeopleSearchLv5;
        public bool UserLevelPeopleSearchLv5
        {
            get
            {
                return _UserLevelPeopleSearchLv5;
            }
            set
            {
                if (_UserLevelPeopleSearchLv5 != value)
                {
                    _UserLevelPeopleSearchLv5 = value;
                    this.RaisePropertyChanged("UserLevelPeopleSearchLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the OutputPeopleSearchResults function, which the
        /// load and save code pair with the OutputPeopleResult group.
        /// </summary>
        private bool _UserLevelOutputPeopleResultLv1;
        public bool UserLevelOutputPeopleResultLv0
        {
            // Lv0 for the OutputPeopleResult group is fixed to true.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelOutputPeopleResultLv1
        {
            get
            {
                return _UserLevelOutputPeopleResultLv1;
            }
            set
            {
                if (_UserLevelOutputPeopleResultLv1 != value)
                {
                    _UserLevelOutputPeopleResultLv1 = value;
                    this.RaisePropertyChanged("UserLevelOutputPeopleResultLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputPeopleResultLv2;
        public bool UserLevelOutputPeopleResultLv2
        {
            get
            {
                return _UserLevelOutputPeopleResultLv2;
            }
            set
            {
                if (_UserLevelOutputPeopleResultLv2 != value)
                {
                    _UserLevelOutputPeopleResultLv2 = value;
                    this.RaisePropertyChanged("UserLevelOutputPeopleResultLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputPeopleResultLv3;
        public bool UserLevelOutputPeopleResultLv3
        {
            get
            {
                return _UserLevelOutputPeopleResultLv3;
            }
            set
            {
                if (_UserLevelOutputPeopleResultLv3 != value)
                {
                    _UserLevelOutputPeopleResultLv3 = value;
                    this.RaisePropertyChanged("UserLevelOutputPeopleResultLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputPeopleResultLv4;
        public bool UserLevelOutputPeopleResultLv4
        {
            get
            {
                return _UserLevelOutputPeopleResultLv4;
            }
            set
            {
                if (_UserLevelOutputPeopleResultLv4 != value)
                {
                    _UserLevelOutputPeopleResultLv4 = value;
                    this.RaisePropertyChanged("UserLevelOutputPeopleResultLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelOutputPeopleResultLv5;
        public bool UserLevelOutputPeopleResultLv5
        {
            get
            {
                return _UserLevelOutputPeopleResultLv5;
            }
            set
            {
                if (_UserLevelOutputPeopleResultLv5 != value)
                {
                    _UserLevelOutputPeopleResultLv5 = value;
                    this.RaisePropertyChanged("UserLevelOutputPeopleResultLv5");
                    this.DataModified();
                }
            }
        }

        /// <summary>
        /// This is the backing field for Lv1 of the AreaRegistration function.
        /// </summary>
        private bool _UserLevelAreaRegistLv1;
        public bool UserLevelAreaRegistLv0
        {
            // Lv0 for the AreaRegistration group is fixed to true.
            get
            {
                return true;
            }
            set
            {
                ; // Level0はバインドさせるだけ、値をセットさせない
            }
        }

        public bool UserLevelAreaRegistLv1
        {
            get
            {
                return _UserLevelAreaRegistLv1;
            }
            set
            {
                if (_UserLevelAreaRegistLv1 != value)
                {
                    _UserLevelAreaRegistLv1 = value;
                    this.RaisePropertyChanged("UserLevelAreaRegistLv1");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelAreaRegistLv2;
        public bool UserLevelAreaRegistLv2
        {
            get
            {
                return _UserLevelAreaRegistLv2;
            }
            set
            {
                if (_UserLevelAreaRegistLv2 != value)
                {
                    _UserLevelAreaRegistLv2 = value;
                    this.RaisePropertyChanged("UserLevelAreaRegistLv2");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelAreaRegistLv3;
        public bool UserLevelAreaRegistLv3
        {
            get
            {
                return _UserLevelAreaRegistLv3;
            }
            set
            {
                if (_UserLevelAreaRegistLv3 != value)
                {
                    _UserLevelAreaRegistLv3 = value;
                    this.RaisePropertyChanged("UserLevelAreaRegistLv3");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelAreaRegistLv4;
        public bool UserLevelAreaRegistLv4
        {
            get
            {
                return _UserLevelAreaRegistLv4;
            }
            set
            {
                if (_UserLevelAreaRegistLv4 != value)
                {
                    _UserLevelAreaRegistLv4 = value;
                    this.RaisePropertyChanged("UserLevelAreaRegistLv4");
                    this.DataModified();
                }
            }
        }
        private bool _UserLevelAreaRegistLv5;
        public bool UserLevelAreaRegistLv5
        {
            get
            {
                return _UserLevelAreaRegistLv5;
            }
            set
            {
                // When adding a function group, follow this pattern: add the Lv0 to Lv5
                // properties, a case in the SetSettingData switch and an Add call in
                // GetSettingData. A group left out of either method is not loaded or not saved.
                if (_UserLevelAreaRegistLv5 != value)
                {
                    _UserLevelAreaRegistLv5 = value;
                    this.RaisePropertyChanged("UserLevelAreaRegistLv5");
                    this.DataModified();
                }
            }
        }

        #endregion

        /// <summary>
        /// ユーザー管理に表示するユーザー一覧
        /// 設定ファイル(XML)内に記載されているものと、XProtect Expertのコンフィグに
        /// 登録されているものを合わせたもの
        /// </summary>
        private ObservableCollection<UserInfo_NotifyPropertyChanged> _UserItems = new ObservableCollection<UserInfo_NotifyPropertyChanged>();
        public ObservableCollection<UserInfo_NotifyPropertyChanged> UserItems
        {
            // The property has a getter only, so the same collection instance stays bound for the
            // panel's lifetime. SetSettingData rebuilds its contents in place with Clear and Add,
            // which ObservableCollection reports to the UI.
            get { return this._UserItems; }
        }

        /// <summary>
        /// 操作レベル選択項目に"すべて"を表示させないようにするは、操作レベル数を定義された列挙型よりも小さくさせる
        /// </summary>
        public UserManageLevels _UserManagementLevelSelectedItem;
        /// <summary>
        /// The setter raises no change notification, so a value set from code does not show in
        /// bound controls. Neither SetSettingData nor GetSettingData reads this value.
        /// </summary>
        public UserManageLevels UserManagementLevelSelectedItem
        {
            get { return _UserManagementLevelSelectedItem; }
            set { _UserManagementLevelSelectedItem = value; }
        }

        #region 機能テーブル初期化/取得
        /// <summary>
        /// XMLファイル記載の内容から表示項目配列に内容取得する
        /// </summary>
        public void SetSettingData()
        {
            // 表示中のユーザーにセットされたイベントハンドラを
            // 一旦クリアする
            ClearCollectionItemsEvnt();

            // ----------------------------------------
            // 機能毎のレベル設定
            // ----------------------------------------
            foreach (UserLevelInfo info in DataStoreAccess.UserSettings.UserLevels)
            {
                // Functions not among the eight cases are ignored. A function missing from the
                // stored list keeps its current flag values, and if a function appears twice, the
                // later entry overwrites the earlier one.
                switch (info.Function)
                {
                    case UserManageFunctions.FaceRegistration:
                        // This Lv0 assignment has no effect, because the Lv0 setter discards its
                        // value.
                        UserLevelFaceRegistLv0 = info.Level0;
                        UserLevelFaceRegistLv1 = info.Level1;
                        UserLevelFaceRegistLv2 = info.Level2;
                        UserLevelFaceRegistLv3 = info.Level3;
                        UserLevelFaceRegistLv4 = info.Level4;
                        UserLevelFaceRegistLv5 = info.Level5;
                        break;
                    case UserManageFunctions.DiplayAlarmDisplayFaceSearchResult:
                        UserLevelDispSearchResultLv0 = info.Level0;
                        UserLevelDispSearchResultLv1 = info.Level1;
                        UserLevelDispSearchResultLv2 = info.Level2;
                        UserLevelDispSearchResultLv3 = info.Level3;
                        UserLevelDispSearchResultLv4 = info.Level4;
                        UserLevelDispSearchResultLv5 = info.Level5;
                        break;
                    case UserManageFunctions.DeleteFaceAlarm:
                        UserLevelDeleteAlarmLv0 = info.Level0;
                        UserLevelDeleteAlarmLv1 = info.Level1;
                        UserLevelDeleteAlarmLv2 = info.Level2;
                        UserLevelDeleteAlarmLv3 = info.Level3;
                        UserLevelDeleteAlarmLv4 = info.Level4;
                        UserLevelDeleteAlarmLv5 = info.Level5;
                        break;
                    case UserManageFunctions.OutputFaceAlarmSearchList:
                        UserLevelOutputAlarmListLv0 = info.Level0;
                        UserLevelOutputAlarmListLv1 = info.Level1;
                        UserLevelOutputAlarmListLv2 = info.Level2;
                        UserLevelOutputAlarmListLv3 = info.Level3;
                        UserLevelOutputAlarmListLv4 = info.Level4;
                        UserLevelOutputAlarmListLv5 = info.Level5;
                        break;
                    case UserManageFunctions.PeopleSearch:
                        UserLevelPeopleSearchLv0 = info.Level0;
                        UserLevelPeopleSearchLv1 = info.Level1;
                        UserLevelPeopleSearchLv2 = info.Level2;
                        UserLevelPeopleSearchLv3 = info.Level3;
                        UserLevelPeopleSearchLv4 = info.Level4;
                        UserLevelPeopleSearchLv5 = info.Level5;
                        break;
                    case UserManageFunctions.OutputPeopleSearchResults:
                        UserLevelOutputPeopleResultLv0 = info.Level0;
                        UserLevelOutputPeopleResultLv1 = info.Level1;
                        UserLevelOutputPeopleResultLv2 = info.Level2;
                        UserLevelOutputPeopleResultLv3 = info.Level3;
                        UserLevelOutputPeopleResultLv4 = info.Level4;
                        UserLevelOutputPeopleResultLv5 = info.Level5;
                        break;
                    case UserManageFunctions.Alarm:
                        UserLevelRTAlarmLv0 = info.Level0;
                        UserLevelRTAlarmLv1 = info.Level1;
                        UserLevelRTAlarmLv2 = info.Level2;
                        UserLevelRTAlarmLv3 = info.Level3;
                        UserLevelRTAlarmLv4 = info.Level4;
                        UserLevelRTAlarmLv5 = info.Level5;
                        break;
                    case UserManageFunctions.AreaRegistration:
                        UserLevelAreaRegistLv0 = info.Level0;
                        UserLevelAreaRegistLv1 = info.Level1;
                        UserLevelAreaRegistLv2 = info.Level2;
                        UserLevelAreaRegistLv3 = info.Level3;
                        UserLevelAreaRegistLv4 = info.Level4;
                        UserLevelAreaRegistLv5 = info.Level5;
                        break;
                }
            }

            // ----------------------------------------
            // ユーザー 操作レベルの割り当て
            // ----------------------------------------
            UserItems.Clear();
            // サーバーのユーザー稼働状態
            foreach (ServerUserInfo action in GetServerUserInfo())
            {
                // set_flag records whether a stored user with the same UserID was found. For
                // example, a non-admin server user with ID 7 whose stored entry says Level3 is
                // listed as Level3; with no stored entry that user gets Level2; an admin gets
                // Level0 in both cases. The row's name comes from the stored entry when one
                // matches, otherwise from the server entry.
                bool set_flag = false;
                // xmlで設定されている操作レベルを検索
                foreach (UserInfo info in DataStoreAccess.UserSettings.Users)
                {
                    // サーバーとxmlの状態を合わせる
                    /*
                        [
                          サーバー管理者
                            | XMLになし       : 操作レベル: Level0、表示
                            | XMLにサーバと同じUser IDがある
                            |                 : 名前をセット、サーバー管理者なら強制的にLevel0とともに、表示
                          サーバー管理者以外
                            | XMLになし       : 操作レベル: Level2、表示
                            | XMLにサーバと同じUser IDがある
                                              : 操作レベルと名前をセット、表示
                        ] - 繰り返し
                    */
                    if (info.UserID == action.UserID)
                    {
                        // サーバー管理者
                        // Level0の表示は通常されない
                        if (action.IsAdmin)
                            UserItems.Add(new UserInfo_NotifyPropertyChanged(info.UserID, info.UserName, UserManageLevels.Level0, action.IsAdmin));
                        // サーバー管理者ではない
                        else
                            UserItems.Add(new UserInfo_NotifyPropertyChanged(info.UserID, info.UserName, info.Level, action.IsAdmin));

                        // Setting the flag stops the fallback block below from adding a second row
                        // for the same server user.
                        set_flag = true;
                        // The break makes the first stored entry with a matching UserID win; later
                        // duplicates are skipped. Duplicate server entries are not filtered,
                        // though, and each one adds its own row.
                        break;
                    }
                }
                // サーバーとxmlが一致しなかった
                if (!set_flag)
                {
                    // サーバー管理
                    // Level0の表示は通常されない
                    if (action.IsAdmin)
                        UserItems.Add(new UserInfo_NotifyPropertyChanged(action.UserID, action.UserName, UserManageLevels.Level0, action.IsAdmin));
                    // サーバー管理者ではない
                    else
                        UserItems.Add(new UserInfo_NotifyPropertyChanged(action.UserID, action.UserName, UserManageLevels.Level2, action.IsAdmin));
                }
            }
            // 再度設定されたイベントハンドラをセットする
            SetupCollectionItemsEvnt();
        }
        #endregion

        #region ユーザー管理データの保存
        /// <summary>
        /// 現在の操作レベル認可状態をXMLファイルに保存するデータを作成する
        /// </summary>
        public void GetSettingData()
        {
            // ----------------------------------------
            // 機能毎のレベル設定
            // ----------------------------------------
            DataStoreAccess.UserSettings.UserLevels.Clear();
            // The store is cleared first, so this always rebuilds exactly these eight entries in
            // this fixed order, whatever order they were loaded in. Level0 is always passed as
            // true by the Lv0 getters.
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.FaceRegistration,
                                                                 UserLevelFaceRegistLv0, UserLevelFaceRegistLv1,
                                                                 UserLevelFaceRegistLv2, UserLevelFaceRegistLv3,
                                                                 UserLevelFaceRegistLv4, UserLevelFaceRegistLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.DiplayAlarmDisplayFaceSearchResult,
                                                                 UserLevelDispSearchResultLv0, UserLevelDispSearchResultLv1,
                                                                 UserLevelDispSearchResultLv2, UserLevelDispSearchResultLv3,
                                                                 UserLevelDispSearchResultLv4, UserLevelDispSearchResultLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.DeleteFaceAlarm,
                                                                 UserLevelDeleteAlarmLv0, UserLevelDeleteAlarmLv1,
                                                                 UserLevelDeleteAlarmLv2, UserLevelDeleteAlarmLv3,
                                                                 UserLevelDeleteAlarmLv4, UserLevelDeleteAlarmLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.OutputFaceAlarmSearchList,
                                                                 UserLevelOutputAlarmListLv0, UserLevelOutputAlarmListLv1,
                                                                 UserLevelOutputAlarmListLv2, UserLevelOutputAlarmListLv3,
                                                                 UserLevelOutputAlarmListLv4, UserLevelOutputAlarmListLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.PeopleSearch,
                                                                 UserLevelPeopleSearchLv0, UserLevelPeopleSearchLv1,
                                                                 UserLevelPeopleSearchLv2, UserLevelPeopleSearchLv3,
                                                                 UserLevelPeopleSearchLv4, UserLevelPeopleSearchLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.OutputPeopleSearchResults,
                                                                 UserLevelOutputPeopleResultLv0, UserLevelOutputPeopleResultLv1,
                                                                 UserLevelOutputPeopleResultLv2, UserLevelOutputPeopleResultLv3,
                                                                 UserLevelOutputPeopleResultLv4, UserLevelOutputPeopleResultLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.Alarm,
                                                                 UserLevelRTAlarmLv0, UserLevelRTAlarmLv1,
                                                                 UserLevelRTAlarmLv2, UserLevelRTAlarmLv3,
                                                                 UserLevelRTAlarmLv4, UserLevelRTAlarmLv5));
            DataStoreAccess.UserSettings.UserLevels.Add(new UserLevelInfo(UserManageFunctions.AreaRegistration,
                                                                 UserLevelAreaRegistLv0, UserLevelAreaRegistLv1,
                                                                 UserLevelAreaRegistLv2, UserLevelAreaRegistLv3,
                                                                 UserLevelAreaRegistLv4, UserLevelAreaRegistLv5));
            // ----------------------------------------
            // ユーザー 操作レベルの割り当て
            // ----------------------------------------
            DataStoreAccess.UserSettings.Users.Clear();
            // The stored user list is rebuilt only from UserItems. A stored user who was not added
            // to UserItems in the last SetSettingData is dropped on save. IsAdmin is not stored,
            // and admin rows are saved with Level0.
            foreach (UserInfo_NotifyPropertyChanged info in UserItems)
            {
                // Reading info.Level through the derived type goes to the hiding property, which
                // returns base.Level, so the edited level is what gets saved.
                DataStoreAccess.UserSettings.Users.Add(new UserInfo(info.UserID, info.UserName, info.Level));
            }
        }
        #endregion

        /// <summary>
        /// DataModifiedメソッドを呼ぶにあたり、コレクションにイベントハンドラをセット, クリアする
        /// </summary>
        private void SetupCollectionItemsEvnt()
        {
            // This must run after UserItems has been refilled. Rows added later by other code
            // would not be subscribed and their level edits would not raise DataModifiedEvent.
            foreach (UserInfo_NotifyPropertyChanged item in this.UserItems)
            {
                item.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            }
        }
        /// <summary>
        /// SetSettingData calls this before UserItems.Clear, so the rows being discarded no longer
        /// call into this view model when their properties change.
        /// </summary>
        private void ClearCollectionItemsEvnt()
        {
            foreach (UserInfo_NotifyPropertyChanged item in this.UserItems)
            {
                // Removing a newly created delegate works because delegates compare equal when
                // they share the same target and method. A row that was never subscribed is left
                // as it was.
                item.PropertyChanged -= new PropertyChangedEventHandler(Item_PropertyChanged);
            }
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender and property name are ignored. Any notification from a row, of which only
            // "Level" exists, counts as a modification.
            DataModified();
        }

        /// <summary>
        /// Subscribers get this event from three sources: flag edits, per-user level edits, and
        /// SetSettingData whenever a loaded flag differs from the value the property held before.
        /// </summary>
        public event EventHandler DataModifiedEvent;
        /// <summary>
        /// データが更新されたときに呼ばれるメソッド
        /// </summary>
        private void DataModified()
        {
            // With no subscriber, a modification is silently ignored. Nothing here records whether
            // data has changed, so tracking that is left to the handler.
            if (DataModifiedEvent != null)
            {
                DataModifiedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// 管理サーバが稼働しているサーバー上のユーザー一覧を取得する
        /// </summary>
        /// <returns>ユーザー一覧</returns>
        private List<ServerUserInfo> GetServerUserInfo()
        {
            return new List<ServerUserInfo>();
        }
    }
}
