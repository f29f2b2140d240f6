/*
 * Backs a dialog for adding or editing a category's name and color. The constructor picks the
 * window title, heading and OK button text from resources according to the mode. SetInfo loads a
 * CategoryInfo into the bindable properties, and the user edits them through bindings and the
 * color command. GetInfo builds a fresh CategoryInfo from whatever values are current. The OK
 * command performs no checks and only invokes CloseAction, so an empty name or Color.Empty reaches
 * GetInfo unchanged.
 */
using System;
using System.Windows.Input;
using Calbevia.Plugins.FaceMatching.Common;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    public class WindowCategoryEditViewModel : Common.ViewModel
    {
        public enum EditModeType
        {
            New,
            Edit
        }

        private string _CategoryWindowTitle = string.Empty;
        private string _CategoryEditTitle = string.Empty;
        private string _OKButtonTitle = string.Empty;
        private string _CategoryName = string.Empty;
        /// <summary>
        /// Stays Color.Empty until SetInfo or the color dialog sets a real color, so a new category
        /// whose user never opens the dialog carries Color.Empty.
        /// </summary>
        private System.Drawing.Color _CategoryColor = System.Drawing.Color.Empty;
        private ICommand _OKCommand;
        private ICommand _SelectColorCommand;

        /// <summary>
        /// Set by the owner of the view; while it is null the OK command does nothing at all.
        /// </summary>
        public Action CloseAction;

        
        /// <summary>
        /// Any mode other than New, including Edit, takes the else branch; the window title and the
        /// heading always get the same text.
        /// </summary>
        public WindowCategoryEditViewModel(EditModeType mode)
        {
            if (mode == EditModeType.New)
            {
                CategoryWindowTitle = Properties.Resources.CategoryWindowTitleAdd;
                CategoryEditTitle = Properties.Resources.CategoryWindowTitleAdd;
                OKButtonTitle = Properties.Resources.EditAdd;
            }
            else
            {
                CategoryWindowTitle = Properties.Resources.CategoryWindowTitleEdit;
                CategoryEditTitle = Properties.Resources.CategoryWindowTitleEdit;
                OKButtonTitle = Properties.Resources.EditApply;
            }
        }

        #region"プロパティ"
        public string CategoryWindowTitle
        {
            get
            {
                return _CategoryWindowTitle;
            }
            set
            {
                _CategoryWindowTitle = value;
                RaisePropertyChanged("CategoryWindowTitle");
            }
        }

        public string CategoryEditTitle
        {
            get
            {
                return _CategoryEditTitle;
            }
            set
            {
                _CategoryEditTitle = value;
                RaisePropertyChanged("CategoryEditTitle");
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

        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                _CategoryName = value;
                RaisePropertyChanged("CategoryName");
            }
        }

        public System.Drawing.Color CategoryColor
        {
            get
            {
                return _CategoryColor;
            }
            set
            {
                _CategoryColor = value;
                RaisePropertyChanged("CategoryColor");
            }
        }

        #endregion "プロパティ"

        /// <summary>
        /// Closes the dialog through CloseAction; the entered values stay in the properties, so
        /// GetInfo can still read them afterwards.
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
        /// Created on first read and cached, so every binding gets the same command instance;
        /// CanExecute is always true.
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

        private void SelectColorCommandExecute(object parameter)
        {
            // Opens the Windows Forms color dialog modally. Any result other than OK leaves
            // CategoryColor unchanged, and a chosen color raises a change notification through the
            // setter.
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CategoryColor = dlg.Color;
            }
        }

        private bool SelectColorCommandCanExecute(object parameter)
        {
            return true;
        }

        public ICommand SelectColorCommand
        {
            get
            {
                if (_SelectColorCommand == null)
                {
                    _SelectColorCommand = new DelegateCommand()
                    {
                        ExecuteHandler = SelectColorCommandExecute,
                        CanExecuteHandler = SelectColorCommandCanExecute
                    };
                }
                return _SelectColorCommand;
            }
        }

        /// <summary>
        /// Copies both fields through the notifying setters so bound controls refresh; info must
        /// not be null.
        /// </summary>
        public void SetInfo(SetupWindow.Class.CategoryInfo info)
        {
            CategoryName = info.CategoryName;
            CategoryColor = info.CategoryColor;
        }

        /// <summary>
        /// Returns a new CategoryInfo built from the current name and color, not the object that
        /// was passed to SetInfo.
        /// </summary>
        public SetupWindow.Class.CategoryInfo GetInfo()
        {
            return new SetupWindow.Class.CategoryInfo(CategoryName, CategoryColor);
        }
    }
}
