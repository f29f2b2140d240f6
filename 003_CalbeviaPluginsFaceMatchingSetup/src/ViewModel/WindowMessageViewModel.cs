/*
 * Holds the text and button layout of a simple message window. The type passed to the constructor
 * is fixed for the object's life and selects which of the three button-set flags is true. Message
 * and WindowTitle are plain notifying properties, and the OK command only invokes CloseAction.
 */
using System;
using System.Windows.Input;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    public class WindowMessageViewModel : Common.ViewModel
    {
        public enum WindowType
        {
            Ok,
            OkCancel,
            YesNo,
        }

        /// <summary>
        /// Never changes after construction, so the three Is...Buttons flags need no change
        /// notification.
        /// </summary>
        private WindowType _type;
        private string _Message = string.Empty;
        private string _WindowTitle = string.Empty;
        private ICommand _OKCommand;

        public Action CloseAction;

        public WindowMessageViewModel(WindowType type)
        {
            _type = type;
        }

        #region"プロパティ"
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
                RaisePropertyChanged("Message");
            }
        }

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

        /// <summary>
        /// Exactly one of the three flags is true; type OkCancel, for example, makes only
        /// IsOkCancelButtons true.
        /// </summary>
        public bool IsOkButtons
        {
            get
            {
                return _type == WindowType.Ok;
            }
        }

        public bool IsOkCancelButtons
        {
            get
            {
                return _type == WindowType.OkCancel;
            }
        }

        public bool IsYesNoButtons
        {
            get
            {
                return _type == WindowType.YesNo;
            }
        }
        #endregion "プロパティ"

        /// <summary>
        /// Whatever the button set, this command does nothing but invoke CloseAction when it is
        /// set.
        /// </summary>
        private void OKCommandExecute(object parameter)
        {
            if (CloseAction != null)
            {
                CloseAction();
            }
        }

        private bool OKCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Created lazily once and shared by every binding; it is always executable.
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
