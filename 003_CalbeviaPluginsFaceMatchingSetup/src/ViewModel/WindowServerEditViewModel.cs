/*
 * Backs a dialog for adding or editing a face server's connection settings: name, address, port,
 * model, versions, operation mode and encryption key. SetInfo loads a FaceServerInfo into the
 * notifying properties, and GetInfo packs the current values back. Between these calls the user
 * edits fields, steps the port with the up and down commands, and runs tests. The connection test
 * fills model, version, encryption state, ASF version and operation mode from the server's answer;
 * the encryption test reports whether the key is accepted. Derived properties are recomputed on
 * each read, so the setters they depend on raise their names too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    public class WindowServerEditViewModel : Common.ViewModel
    {
        /// <summary>
        /// Instance fields, not constants; the connection test assigns one of them to Model.
        /// </summary>
        public readonly string MODELTYPE_ASF900 = "ASF900";
        public readonly string MODELTYPE_ASF950 = "ASF950";

        public enum EditModeType
        {
            New,
            Edit,
        }

        private string _ServerEditWindowTitle = string.Empty;
        private string _ServerEditTitle = string.Empty;
        private string _OKButtonTitle = string.Empty;
        private string _Name = string.Empty;
        private string _IPAddr = string.Empty;
        /// <summary>
        /// Default port; the Port setter never overwrites it with text that is not a number from 0
        /// to 65535.
        /// </summary>
        private string _Port = "80";
        private string _Version = string.Empty;
        private string _ASFVersion = string.Empty;
        private string _OpeMode = string.Empty;
        private string _Model = string.Empty;
        private string _EncryptionKey = string.Empty;
        private string _Status = string.Empty;
        private string _EncryptionStatus = string.Empty;
        /// <summary>
        /// Set by the connection test from the server's answer. SetInfo does not load it, so an
        /// edited server shows the key field only through a non-empty key.
        /// </summary>
        private bool _IsEnabledEncryption;
        private string _DetailInfo = string.Empty;

        private ICommand _OKCommand;
        private ICommand _PortNumberUpCommand;
        private ICommand _PortNumberDownCommand;
        private ICommand _ConnectTestCommand;
        private ICommand _EncryptionTestCommand;

        public Action CloseAction;

        public WindowServerEditViewModel(EditModeType mode)
        {
            if (mode == EditModeType.New)
            {
                ServerEditWindowTitle = Properties.Resources.ServerWindowTitleAdd;
                ServerEditTitle = Properties.Resources.ServerWindowTitleAdd;
                OKButtonTitle = Properties.Resources.EditAdd;
            }
            else
            {
                ServerEditWindowTitle = Properties.Resources.ServerWindowTitleEdit;
                ServerEditTitle = Properties.Resources.ServerWindowTitleEdit;
                OKButtonTitle = Properties.Resources.EditApply;
            }
        }

        #region"プロパティ"
        public string ServerEditWindowTitle
        {
            get
            {
                return _ServerEditWindowTitle;
            }
            set
            {
                _ServerEditWindowTitle = value;
                RaisePropertyChanged("ServerEditWindowTitle");
            }
        }

        public string ServerEditTitle
        {
            get
            {
                return _ServerEditTitle;
            }
            set
            {
                _ServerEditTitle = value;
                RaisePropertyChanged("ServerEditTitle");
            }
        }

        public string OKButtonTitle
        {
            get
            {
                return _OKButtonTitle;
            }
            set
            {
                _OKButtonTitle = value;
                RaisePropertyChanged("OKButtonTitle");
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }

        public string IPAddr
        {
            get
            {
                return _IPAddr;
            }
            set
            {
                _IPAddr = value;
                RaisePropertyChanged("IPAddr");
            }
        }

        /// <summary>
        /// Accepts only text that parses as an int from 0 to 65535. Anything else, such as "abc" or
        /// "70000", is dropped silently, and the old value stays without a notification.
        /// </summary>
        public string Port
        {
            get
            {
                return _Port;
            }
            set
            {
                int num;
                if (int.TryParse(value, out num))
                {
                    if(num >= 0 && num <= 65535)
                    {
                        _Port = value;
                        RaisePropertyChanged("Port");
                        // The up and down commands' CanExecute depends on the port, so they are
                        // told to re-query; without this the arrows would stay enabled at 65535 or
                        // 0.
                        RaiseCanExecuteChanged(PortNumberUpCommand);
                        RaiseCanExecuteChanged(PortNumberDownCommand);
                    }
                }
            }
        }

        public string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                // ModelVersion reads Model, ASFVersion and OpeMode but not Version; this setter
                // still raises both derived names, like the other three setters.
                _Version = value;
                RaisePropertyChanged("Version");
                RaisePropertyChanged("ModelVersion");
                RaisePropertyChanged("ModelVersionVisibility");
            }
        }

        public string ASFVersion
        {
            get
            {
                return _ASFVersion;
            }
            set
            {
                _ASFVersion = value;
                RaisePropertyChanged("ASFVersion");
                RaisePropertyChanged("ModelVersion");
                RaisePropertyChanged("ModelVersionVisibility");
            }
        }

        public string OpeMode
        {
            get
            {
                return _OpeMode;
            }
            set
            {
                _OpeMode = value;
                RaisePropertyChanged("OpeMode");
                RaisePropertyChanged("ModelVersion");
                RaisePropertyChanged("ModelVersionVisibility");
            }
        }

        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
                RaisePropertyChanged("Model");
                RaisePropertyChanged("ModelVersion");
                RaisePropertyChanged("ModelVersionVisibility");
            }
        }

        /// <summary>
        /// Joins the non-empty Model and ASFVersion with " / ". When ASFVersion converts to 200 or
        /// more, it adds a second line naming the operation mode. With Model "ASF950" and an
        /// ASFVersion v, it yields "ASF950 / v", plus the mode line when v qualifies. The result is
        /// empty when both values are empty.
        /// </summary>
        public string ModelVersion
        {
            get
            {
                List<string> lsts = new List<string>();
                if (!string.IsNullOrEmpty(Model))
                {
                    lsts.Add(Model);
                }
                if (!string.IsNullOrEmpty(ASFVersion))
                {
                    lsts.Add(ASFVersion);
                }
                try
                {
                    if (lsts.Count > 0)
                    {
                        string sResult = string.Join(" / ", lsts);
                        // Runs even when ASFVersion is empty and only Model was added; any
                        // exception from the conversion is swallowed below, and the whole text
                        // becomes empty.
                        if (CommonUtil._versionStringToInt(ASFVersion) >= 200)
                        {
                            string sModeText = string.Empty;
                            // Mode "1" shows the unregistered text; every other value, including
                            // an empty mode, shows the blacklist text.
                            if (OpeMode == "1")
                            {
                                sModeText = Resources.ServerOpeMode_UnRegistered;
                            }
                            else
                            {
                                sModeText = Resources.ServerOpeMode_BlackList;
                            }
                            sResult = sResult + System.Environment.NewLine + sModeText;
                        }
                        return sResult;
                    }
                }
                catch
                {
                }
                return string.Empty;
            }

        }

        /// <summary>
        /// Computes ModelVersion again on each read, so it is collapsed in every case where
        /// ModelVersion returns empty, including a swallowed exception.
        /// </summary>
        public Visibility ModelVersionVisibility
        {
            get
            {
                if (string.IsNullOrEmpty(ModelVersion))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public string EncryptionKey
        {
            get
            {
                return _EncryptionKey;
            }
            set
            {
                _EncryptionKey = value;
                RaisePropertyChanged("EncryptionKey");
                // The key field's visibility depends on the key as well.
                RaisePropertyChanged("EncryptionVisibility");
            }
        }

        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                RaisePropertyChanged("Status");
            }
        }

        public string EncryptionStatus
        {
            get
            {
                return _EncryptionStatus;
            }
            set
            {
                _EncryptionStatus = value;
                RaisePropertyChanged("EncryptionStatus");
            }
        }

        /// <summary>
        /// Visible when the server reported encryption or a key is already present; this same check
        /// decides whether CheckInputSetting validates the key.
        /// </summary>
        public Visibility EncryptionVisibility
        {
            get
            {
                if (IsEnabledEncryption || !string.IsNullOrEmpty(EncryptionKey))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public bool IsEnabledEncryption
        {
            get
            {
                return _IsEnabledEncryption;
            }
            set
            {
                _IsEnabledEncryption = value;
                RaisePropertyChanged("IsEnabledEncryption");
                RaisePropertyChanged("EncryptionVisibility");
            }
        }

        public Visibility DetailVisibility
        {
            get
            {
                if (string.IsNullOrEmpty(DetailInfo))
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
        }

        public string DetailInfo
        {
            get
            {
                return _DetailInfo;
            }
            set
            {
                // Raises notifications only when the text actually changes, so repeated identical
                // assignments from the tests cause no refresh.
                if (_DetailInfo != value)
                {
                    _DetailInfo = value;
                    RaisePropertyChanged("DetailInfo");
                    RaisePropertyChanged("DetailVisibility");
                }
            }
        }
        #endregion "プロパティ"

        /// <summary>
        /// A failed check keeps the dialog open; CheckInputSetting has already shown the error
        /// message.
        /// </summary>
        private void OKCommandExecute(object parameter)
        {
            if (!CheckInputSetting()) return;

            if (CloseAction != null)
            {
                CloseAction();
            }
        }

        private bool OKCommandCanExecute(object parameter)
        {
            return true;
        }

        public ICommand OKCommand
        {
            get
            {
                if (_OKCommand == null)
                {
                    _OKCommand = new DelegateCommand()
                    {
                        ExecuteHandler = OKCommandExecute,
                        CanExecuteHandler = OKCommandCanExecute
                    };
                }
                return _OKCommand;
            }
        }

        /// <summary>
        /// Steps the port by one through the Port setter, which would reject a result outside 0 to
        /// 65535; CanExecute already keeps the command from reaching that case.
        /// </summary>
        private void PortNumberUpCommandExecute(object parameter)
        {
            int num;
            if (int.TryParse(Port, out num))
            {
                num++;
                Port = num.ToString();
            }
        }

        /// <summary>
        /// Enabled for ports 0 to 65534, so "65535" disables it and "65534" steps to "65535".
        /// </summary>
        private bool PortNumberUpCommandCanExecute(object parameter)
        {
            int num;
            return ((int.TryParse(Port, out num)) &&( 0 <= num && num < 65535));
        }

        public ICommand PortNumberUpCommand
        {
            get
            {
                if (_PortNumberUpCommand == null)
                {
                    _PortNumberUpCommand = new DelegateCommand()
                    {
                        ExecuteHandler = PortNumberUpCommandExecute,
                        CanExecuteHandler = PortNumberUpCommandCanExecute
                    };
                }
                return _PortNumberUpCommand;
            }
        }


        private void PortNumberDownCommandExecute(object parameter)
        {
            int num;
            if (int.TryParse(Port, out num))
            {
                num--;
                Port = num.ToString();
            }
        }

        /// <summary>
        /// Enabled for ports 1 to 65535, mirroring the up command, so "0" disables it and the port
        /// cannot step to -1.
        /// </summary>
        private bool PortNumberDownCommandCanExecute(object parameter)
        {
            int num;
            return ((int.TryParse(Port, out num)) && (0 < num && num <= 65535));
        }

        public ICommand PortNumberDownCommand
        {
            get
            {
                if (_PortNumberDownCommand == null)
                {
                    _PortNumberDownCommand = new DelegateCommand()
                    {
                        ExecuteHandler = PortNumberDownCommandExecute,
                        CanExecuteHandler = PortNumberDownCommandCanExecute
                    };
                }
                return _PortNumberDownCommand;
            }
        }



        /// <summary>
        /// Marks the test as running and prepares the shared configuration on the calling thread,
        /// then queries the server on a worker task. The task writes every result property from the
        /// worker thread, so their change notifications are raised there. The command returns
        /// without waiting for the test to finish.
        /// </summary>
        private void ConnectTestCommandExecute(object parameter)
        {
            DetailInfo = string.Empty;
            Status = Resources.ConnectionTestProcessing;

            SetupConnectionTest();
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                bool bEncrypt = false;
                int nVersion = 0;
                string sModuleVersion = string.Empty;
                string sASFVersion = string.Empty;
                string sOpeMode = string.Empty;

                // Asks the server for its module version, numeric version, encryption flag, ASF
                // version and operation mode. The out values are only used when this returns true,
                // apart from the module version in the failure branch.
                if (CameraInfo.GetServerEncryptValue(IPAddr, Port, out sModuleVersion, out nVersion, out bEncrypt, out sASFVersion, out sOpeMode))
                {
                    Status = Resources.ConnectionTestOK;
                    // Maps the numeric version to a model and display version by the first
                    // threshold reached, checked from highest down. For example, 650 gives ASF950
                    // "6.00", 450 gives ASF900 "4.00", 201 gives ASF900 "2.00", and anything under
                    // 200 gives ASF900 "1.00".
                    if (nVersion >= 600)
                    {
                        Model = MODELTYPE_ASF950;
                        Version = "6.00";
                    }
                    else if (nVersion >= 500)
                    {
                        Model = MODELTYPE_ASF950;
                        Version = "5.00";
                    }
                    else if (nVersion >= 400)
                    {
                        Model = MODELTYPE_ASF900;
                        Version = "4.00"; 
                    }
                    else if (nVersion >= 300)
                    {
                        Model = MODELTYPE_ASF900; 
                        Version = "3.00";
                    }
                    else if (nVersion >= 202)
                    {
                        Model = MODELTYPE_ASF900;
                        Version = "2.02";
                    }
                    else if (nVersion >= 200)
                    {
                        Model = MODELTYPE_ASF900;
                        Version = "2.00";
                    }
                    else
                    {
                        Model = MODELTYPE_ASF900;
                        Version = "1.00";
                    }

                    // A server without encryption also loses any stored key, which hides the key
                    // field because EncryptionVisibility then sees neither condition.
                    if (bEncrypt)
                    {
                        IsEnabledEncryption = true;
                    }
                    else
                    {
                        IsEnabledEncryption = false;
                        EncryptionKey = string.Empty;
                    }

                    // Assigned after Model and Version, so ModelVersion is recomputed once more
                    // with the final ASF version and mode.
                    ASFVersion = sASFVersion;
                    OpeMode = sOpeMode;
                    // Chooses the hash type used by CommonUtil from the reported version and
                    // operation mode: SHA1 for version 2.00 or above in mode "1", MD5 otherwise. It
                    // is a shared setting, so it affects later calls, not only this dialog.
                    if(CommonUtil._versionStringToInt(ASFVersion) >= 200 && sOpeMode == "1")
                    {
                        CommonUtil.EncryptHashType = CommonUtil.EHASHTYPE.SHA1;
                    }
                    else
                    {
                        CommonUtil.EncryptHashType = CommonUtil.EHASHTYPE.MD5;
                    }

                    return true;
                }
                else
                {
                    // On failure the model, version, encryption flag and key are cleared, but
                    // ASFVersion and OpeMode keep their earlier values, so ModelVersion can still
                    // show the earlier ASF version.
                    Status = Resources.ConnectionTestNG;
                    Model = string.Empty;
                    Version = string.Empty;
                    IsEnabledEncryption = false;
                    EncryptionKey = string.Empty;

                    // A module version containing "0601" puts the authentication error text into
                    // DetailInfo, which makes the detail area visible.
                    if (sModuleVersion.Contains("0601"))
                    {
                        DetailInfo = Resources.ConnectionTestNG_AuthenticationError;
                    }
                    return false;
                }
            }).ContinueWith((t) =>
            {
                var result = t.Result;

            });


        }

        private bool ConnectTestCommandCanExecute(object parameter)
        {
            return true;
        }

        public ICommand ConnectTestCommand
        {
            get
            {
                if (_ConnectTestCommand == null)
                {
                    _ConnectTestCommand = new DelegateCommand()
                    {
                        ExecuteHandler = ConnectTestCommandExecute,
                        CanExecuteHandler = ConnectTestCommandCanExecute
                    };
                }
                return _ConnectTestCommand;
            }
        }

        private void EncryptionTestCommandExecute(object parameter)
        {
            // Shows the running text, prepares the configuration, then checks the current address,
            // port and key on a worker task. The continuation, which is not tied to the UI thread,
            // sets the OK or NG text from the boolean result.
            EncryptionStatus = Resources.EncryptionTestProcessing;

            SetupConnectionTest();
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // IPAddr, Port and EncryptionKey are read when the task runs, not when the command
                // is clicked.
                return CameraInfo.CheckEncryptKey(IPAddr, Port, EncryptionKey);
                
            }).ContinueWith((t) =>
            {
                if (t.Result)
                {
                    EncryptionStatus = Resources.EncryptionTestOK;
                }
                else
                {
                    EncryptionStatus = Resources.EncryptionTestNG;
                }

            });


        }

        private bool EncryptionTestCommandCanExecute(object parameter)
        {
            return true;
        }

        public ICommand EncryptionTestCommand
        {
            get
            {
                if (_EncryptionTestCommand == null)
                {
                    _EncryptionTestCommand = new DelegateCommand()
                    {
                        ExecuteHandler = EncryptionTestCommandExecute,
                        CanExecuteHandler = EncryptionTestCommandCanExecute
                    };
                }
                return _EncryptionTestCommand;
            }
        }


        /// <summary>
        /// Port passes through the validating setter, so a stored port that is not a number from 0
        /// to 65535 leaves the current value ("80" for a new object). A non-empty key makes the key
        /// field visible.
        /// </summary>
        public void SetInfo(SetupWindow.Class.FaceServerInfo info)
        {
            Name = info.Name;
            IPAddr = info.IPAddr;
            Port = info.Port;
            Model = info.Model;
            Version = info.Version;
            EncryptionKey = info.EncryptionKey;
            ASFVersion = info.ASFVersion;
            OpeMode = info.OperationMode;
        }

        /// <summary>
        /// Returns a new FaceServerInfo from the current fields, in the same order SetInfo reads
        /// them; the derived display texts are not included.
        /// </summary>
        public FaceServerInfo GetInfo()
        {
            return new SetupWindow.Class.FaceServerInfo(Name, IPAddr, Port, Model, Version, EncryptionKey, ASFVersion, OpeMode);
        }

        /// <summary>
        /// Both tests call this on the calling thread before starting their worker task, so
        /// CommonSetup.SetupXmlConfig and JsonUtil.SetCheckKey with the current IPAddr run before
        /// any server request.
        /// </summary>
        private void SetupConnectionTest()
        {

            CommonSetup.SetupXmlConfig();
            JsonUtil.SetCheckKey(IPAddr);
        }

        /// <summary>
        /// Validates the key only while its field is visible, so a hidden field passes with any
        /// key. On failure it shows a modal OK-only message, centered on View's window when View is
        /// set, and returns false.
        /// </summary>
        private bool CheckInputSetting()
        {
            if (EncryptionVisibility == Visibility.Visible 
                && !CheckEncryptionKey(EncryptionKey))
            {
                Window.WindowMessage window = new Window.WindowMessage(WindowMessageViewModel.WindowType.Ok);
                window.Message = Resources.ErrorInputEncryptionKey;
                window.WindowTitle = Resources.MessageWindowTitle;
                if (View != null)
                {
                    window.Owner = System.Windows.Window.GetWindow(View);
                    window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                }
                else
                {
                    window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                }
                window.ShowDialog();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Requires 8 to 32 characters, all taken from ASCII letters, digits, space and the listed
        /// symbols. The key must also cover at least three of four classes: digit, lowercase,
        /// uppercase and symbol. "abcDEF12" passes with three classes; "abcdefg1" has two and
        /// fails; "abc-DEF1" fails because '-' is not allowed. A null target throws on Length.
        /// </summary>
        private bool CheckEncryptionKey(string target)
        {
            if (target.Length < 8 || 32 < target.Length)
            {
                return false;
            }
            string basePattern = @"^[0-9a-zA-Z~!@#\$%\^&\*\(\)_\+\|\}\{\]\[<>\.,\/\? `]+$";
            string[] commonPatternList = new [] 
            { 
                "[0-9]+",
                "[a-z]+",
                "[A-Z]+",
                "[~!@#\\$%\\^&\\*\\(\\)_\\+\\|\\}\\{\\]\\[<>\\.,\\/\\? `]+"        // @#$%^&*()_+|}{][<>.,/? `
            };
            // Checked before the classes, so one disallowed character rejects the key whatever
            // classes it covers.
            if (System.Text.RegularExpressions.Regex.IsMatch(target, basePattern))
            {
                int cnt = 0;
                // Each pattern counts once, however many matching characters the key has.
                foreach (var pattern in commonPatternList)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(target, pattern))
                    {
                        cnt++;
                    }

                }
                if (cnt >= 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
