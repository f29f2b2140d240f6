/*
 * Backs a dialog where a registration key is typed as four separate parts and checked before the
 * dialog closes. RegistKey joins the four parts into one string and, when set, splits a string
 * back into chunks of up to four characters. On OK the joined key goes through LicenceKeyManage in
 * stages: parse it into date, section, key ID and MAC ID, check the section's integrity, and match
 * a MAC address when that check asks for it. Only full success fills RegistrationNo, ModelName,
 * Category and MACAddress and invokes CloseAction; failure shows an error and clears the four
 * parts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties;
using Calbevia.Plugins.FaceMatching.SetupWindow.Window;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    public class WindowLicenseEditViewModel : Common.ViewModel
    {
        public enum EditModeType
        {
            New,
            Edit,
        }

        private string _WindowTitle = string.Empty;
        private string _EditTitle = string.Empty;
        private string _OKButtonTitle = string.Empty;
        private string _RegistKey1 = string.Empty;
        private string _RegistKey2 = string.Empty;
        private string _RegistKey3 = string.Empty;
        private string _RegistKey4 = string.Empty;
        private string _ModelName = string.Empty;
        /// <summary>
        /// Starts at -1 and only receives a real value from the function category returned by a
        /// successful OK.
        /// </summary>
        private int _Category = -1;
        /// <summary>
        /// Null until a key that requires a MAC check is accepted; its setter raises no change
        /// notification.
        /// </summary>
        private string _MacAddress;
        private string _RegistrationNo = string.Empty;
        private ICommand _OKCommand;
        public Action CloseAction;

        /// <summary>
        /// Only the texts differ by mode; Edit and any other non-New value get the edit titles and
        /// the apply button text.
        /// </summary>
        public WindowLicenseEditViewModel(EditModeType mode)
        {
            if (mode == EditModeType.New)
            {
                WindowTitle = Properties.Resources.LicenseWindowTitleAdd;
                EditTitle = Properties.Resources.LicenseWindowTitleAdd;
                OKButtonTitle = Properties.Resources.EditAdd;
            }
            else
            {
                WindowTitle = Properties.Resources.LicenseWindowTitleEdit;
                EditTitle = Properties.Resources.LicenseWindowTitleEdit;
                OKButtonTitle = Properties.Resources.EditApply;
            }
        }

        #region"プロパティ"
        public string WindowTitle
        {
            get
            {
                return _WindowTitle;
            }
            set
            {
                _WindowTitle = value;
                RaisePropertyChanged("WindowTitle");
            }
        }

        public string EditTitle
        {
            get
            {
                return _EditTitle;
            }
            set
            {
                _EditTitle = value;
                RaisePropertyChanged("EditTitle");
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

        public string RegistKey1
        {
            get
            {
                return _RegistKey1;
            }
            set
            {
                _RegistKey1 = value;
                RaisePropertyChanged("RegistKey1");
            }
        }

        public string RegistKey2
        {
            get
            {
                return _RegistKey2;
            }
            set
            {
                _RegistKey2 = value;
                RaisePropertyChanged("RegistKey2");
            }
        }

        public string RegistKey3
        {
            get
            {
                return _RegistKey3;
            }
            set
            {
                _RegistKey3 = value;
                RaisePropertyChanged("RegistKey3");
            }
        }

        public string RegistKey4
        {
            get
            {
                return _RegistKey4;
            }
            set
            {
                _RegistKey4 = value;
                RaisePropertyChanged("RegistKey4");
            }
        }

        /// <summary>
        /// Computed from the four part properties and stores nothing itself; assigning it writes
        /// through each part's setter, so each part raises its own notification.
        /// </summary>
        public string RegistKey
        {
            get
            {
                return RegistKey1 + RegistKey2 + RegistKey3 + RegistKey4;
            }
            // Cuts the value into four-character chunks that start at 0, 4, 8 and 12. A missing
            // chunk becomes empty, and characters past the sixteenth are dropped. For example,
            // "ABCDEFGHIJ" gives "ABCD", "EFGH", "IJ" and an empty fourth part. A null value
            // throws on the Length check.
            set
            {
                if (value.Length > 0)
                {
                    // Math.Min keeps Substring inside the string when fewer than four characters
                    // remain; a string of length 2 gives a chunk of 2.
                    RegistKey1 = value.Substring(0, Math.Min(4, value.Length));
                }
                else
                {
                    RegistKey1 = string.Empty;
                }
                if (value.Length > 4)
                {
                    RegistKey2 = value.Substring(4, Math.Min(4, value.Length - 4));
                }
                else
                {
                    RegistKey2 = string.Empty;
                }
                if (value.Length > 8)
                {
                    RegistKey3 = value.Substring(8, Math.Min(4, value.Length - 8));
                }
                else
                {
                    RegistKey3 = string.Empty;
                }
                if (value.Length > 12)
                {
                    RegistKey4 = value.Substring(12, Math.Min(4, value.Length - 12));
                }
                else
                {
                    RegistKey4 = string.Empty;
                }
            }
        }

        public string ModelName
        {
            get
            {
                return _ModelName;
            }
            set
            {
                _ModelName = value;
                RaisePropertyChanged("ModelName");
            }
        }

        public int Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
                RaisePropertyChanged("Category");
            }
        }

        public string MACAddress
        {
            get
            {
                return _MacAddress;
            }
            set
            {
                _MacAddress = value;
            }
        }

        public string RegistrationNo
        {
            get
            {
                return _RegistrationNo;
            }
            set
            {
                _RegistrationNo = value;
                RaisePropertyChanged("RegistrationNo");
            }
        }
        #endregion "プロパティ"

        /// <summary>
        /// Runs the three checks in order, and each stage runs only if the previous one returned
        /// true. bRegistGood records whether the whole chain succeeded. Results are copied into the
        /// properties only at that point, so a rejected key leaves RegistrationNo, ModelName and
        /// Category as they were.
        /// </summary>
        private void OKCommandExecute(object parameter)
        {
            bool bRegistGood = false;
            string sRegistDate = string.Empty;
            string sRegistSection = string.Empty;
            string sRegistKeyID = string.Empty;
            string sRegistMACID = string.Empty;
            // Parses the joined key; the four ref strings are filled for the next stage, and
            // sRegistDate later becomes RegistrationNo.
            if(LicenceKeyManage.Instance.GetCheckRegistKeyInfo(RegistKey, ref sRegistDate, ref sRegistSection, ref sRegistKeyID, ref sRegistMACID ))
            {
                bool bMachineKeyFlag = false;
                int nFunctionCategory = 0;
                string sModelName = string.Empty;
                bool bMACCheckFlag = false;
                // Checks the parsed section against the MAC ID and reports the function category,
                // the model name and whether a MAC match is required.
                if (LicenceKeyManage.Instance.CheckRegistKeyIntegrity(sRegistSection, sRegistMACID, ref bMachineKeyFlag, ref nFunctionCategory, ref sModelName, ref bMACCheckFlag))
                {
                    if(bMACCheckFlag)
                    {
                        // When a MAC check is required, a null or empty result from
                        // GetMyPCMACAddress rejects the key, even though it passed the integrity
                        // check.
                        string smac = LicenceKeyManage.Instance.GetMyPCMACAddress(sRegistMACID);
                        if(!string.IsNullOrEmpty(smac))
                        {
                            MACAddress = smac;
                            bRegistGood = true;

                            RegistrationNo = sRegistDate;
                            ModelName = sModelName;
                            Category = nFunctionCategory;
                        }
                    }
                    else
                    {
                        // Keys that need no MAC check are accepted without touching MACAddress,
                        // which keeps its previous value.
                        bRegistGood = true;
                        RegistrationNo = sRegistDate;
                        ModelName = sModelName;
                        Category = nFunctionCategory;
                    }
                }
            }
            if (bRegistGood)
            {
                if (CloseAction != null)
                {
                    CloseAction();
                }
            }
            else
            {
                // Reports the failure in a modal OK-only message window, centered on the window
                // hosting View when there is one and on the screen otherwise.
                Window.WindowMessage window = new Window.WindowMessage(WindowMessageViewModel.WindowType.Ok);
                window.Message = Properties.Resources.ErrorRegistrationKeyIncorrect;
                window.WindowTitle = Properties.Resources.MessageWindowTitle;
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

                // After the message closes, the calling thread pauses for three seconds before the
                // key parts are cleared.
                Thread.Sleep(3000);

                // Clearing the parts one by one leaves the user with four empty boxes to type the
                // key again.
                RegistKey1 = string.Empty;
                RegistKey2 = string.Empty;
                RegistKey3 = string.Empty;
                RegistKey4 = string.Empty;
            }

        }

        private bool OKCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Created once on first read and reused; CanExecute always returns true, so OK is enabled
        /// even when all four parts are empty.
        /// </summary>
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
    }
}
