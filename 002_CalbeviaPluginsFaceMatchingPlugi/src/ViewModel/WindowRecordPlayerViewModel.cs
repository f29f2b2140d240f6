/*
 * Backs a recorded-video player window. It exposes a title, a time stamp, a speed label and the
 * play button's visibility for binding, plus six lazily created DelegateCommands for play, pause,
 * reverse, forward and single-frame steps. PlayStatus is the central state. Changing it refreshes
 * the play button's visibility and the speed label, and makes every command re-query CanExecute,
 * so bound buttons enable and disable together. Changing PlaySpeed refreshes only the speed label.
 * The constructor attaches WPF and WinForms context menus to each WindowsFormsHost found among the
 * given panel's direct children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VideoOS.Platform;
using VideoOS.Platform.Data;
using Calbevia.Plugins.FaceMatching.Common;

namespace Calbevia.Plugins.FaceMatching.PluginBase.ViewModel
{
    /// <summary>
    /// WindowRecordPlayerViewModel.cs
    /// </summary>
    public class WindowRecordPlayerViewModel : Calbevia.Plugins.FaceMatching.Common.ViewModel
    {
        #region private members

        private DateTime _startdt;

        /// <summary>
        /// Starts as None, where only PlayCommand can execute. Pause differs from None only in that
        /// it also enables the two step commands.
        /// </summary>
        private StatusType _PlayStatus = StatusType.None;
        /// <summary>
        /// Starts at x1. PlaySpeedUp moves through the enum in its declared order, x05 up to x32.
        /// </summary>
        private PlaySpeedType _PlaySpeed = PlaySpeedType.x1;

        private string _WindowTitle = string.Empty;
        private string _TimeStamp = string.Empty;

        private Panel _dispTargetPanel;

        private ICommand _PlayCommand;
        private ICommand _PauseCommand;
        private ICommand _ReverseCommand;
        private ICommand _ForwardCommand;
        private ICommand _StepReverseCommand;
        private ICommand _StepForwardCommand;

        #endregion

        #region constructor
        public WindowRecordPlayerViewModel(DateTime start, Panel panel)
        {
            _startdt = start;

            _dispTargetPanel = panel;

            // With a null panel or a null Children collection, no menus are set up, but the view
            // model still works.
            if (_dispTargetPanel != null &&
                _dispTargetPanel.Children != null)
            {
                // Only the panel's direct children are checked, so a WindowsFormsHost nested
                // deeper gets no menu.
                foreach (var child in _dispTargetPanel.Children)
                {
                    var winFormHost = child as System.Windows.Forms.Integration.WindowsFormsHost;
                    if (winFormHost != null)
                    {
                        var contextMenu = new System.Windows.Controls.ContextMenu();
                        winFormHost.ContextMenu = contextMenu;

                        var menuItem1 = new System.Windows.Controls.MenuItem() { Header = "WindowsFormsHost ContextMenu 1" };
                        contextMenu.Items.Add(menuItem1);

                        var menuItem2 = new System.Windows.Controls.MenuItem() { Header = "WindowsFormsHost ContextMenu 2" };
                        contextMenu.Items.Add(menuItem2);

                        // A host with no Child gets only the WPF menu. When a Child exists, it
                        // gets its own System.Windows.Forms menu, separate from the host's WPF
                        // one.
                        if (winFormHost.Child != null)
                        {
                            var contextMenu2 = new System.Windows.Forms.ContextMenu();
                            winFormHost.Child.ContextMenu = contextMenu2;

                            var menuItem3 = new System.Windows.Forms.MenuItem() { Text = "VideoContainer ContextMenu 1" };
                            contextMenu2.MenuItems.Add(menuItem3);

                            var menuItem4 = new System.Windows.Forms.MenuItem() { Text = "VideoContainer ContextMenu 2" };
                            contextMenu2.MenuItems.Add(menuItem4);
                        }
                    }
                }
            }
        }
        #endregion

        #region properties

        #region 先生コンテンツ
        #region private enum PlaySpeedType

        /// <summary>
        /// 再生スピード
        /// </summary>
        private enum PlaySpeedType
        {
            x05,
            x1,
            x2,
            x4,
            x8,
            x16,
            x32,
        }
        #endregion

        #region private enum StatusType

        /// <summary>
        /// 再生状態
        /// </summary>
        private enum StatusType
        {
            None,
            Play,
            RevPlay,
            Pause
        }
        #endregion
        #endregion


        #region private StatusType PlayStatus

        /// <summary>
        /// 再生状態
        /// </summary>
        private StatusType PlayStatus
        {
            get { return _PlayStatus; }
            // Assigning the current status does nothing, so no change notifications fire and no
            // buttons re-query needlessly.
            set
            {
                if (_PlayStatus != value)
                {
                    _PlayStatus = value;
                    // PlayButtonVisibility and PlaySpeedText have no backing fields and are
                    // computed from the status. They must be raised here, or bound controls would
                    // keep stale values.
                    RaisePropertyChanged("PlayButtonVisibility");
                    RaisePropertyChanged("PlaySpeedText");
                    // Reading each command property here creates the command if it doesn't exist
                    // yet. After the first real status change, all six commands exist.
                    RaiseCanExecuteChanged(PlayCommand);
                    RaiseCanExecuteChanged(PauseCommand);
                    RaiseCanExecuteChanged(ForwardCommand);
                    RaiseCanExecuteChanged(ReverseCommand);
                    RaiseCanExecuteChanged(StepForwardCommand);
                    RaiseCanExecuteChanged(StepReverseCommand);
                }
            }
        }
        #endregion

        #region private PlaySpeedType PlaySpeed

        /// <summary>
        /// 再生スピード
        /// </summary>
        private PlaySpeedType PlaySpeed
        {
            get { return _PlaySpeed; }
            set
            {
                // PlaySpeedText is the only bound value that depends on speed, so it is the only
                // one raised here.
                if (_PlaySpeed != value)
                {
                    _PlaySpeed = value;
                    RaisePropertyChanged("PlaySpeedText");
                }
            }
        }
        #endregion

        #region WindowTitle

        /// <summary>
        /// Window Title
        /// </summary>
        public string WindowTitle
        {
            get { return _WindowTitle; }
            set
            {
                // Unlike the status and speed setters, this setter raises PropertyChanged even
                // when the value is the same.
                _WindowTitle = value;
                RaisePropertyChanged("WindowTitle");
            }
        }
        #endregion

        #region TimeStamp

        /// <summary>
        /// 日時
        /// </summary>
        public string TimeStamp
        {
            get { return _TimeStamp; }
            set
            {
                _TimeStamp = value;
                RaisePropertyChanged("TimeStamp");
            }
        }
        #endregion

        #region PlaySpeedText

        public string PlaySpeedText
        {
            get
            {
                // Computed again on every read from the current status and speed. Nothing is
                // cached.
                return GetPlaySpeedString();
            }
        }
        #endregion

        #region PlayButtonVisibility

        public Visibility PlayButtonVisibility
        {
            get
            {
                // Uses the same condition as PlayCommandCanExecute, so the play button shows
                // exactly when it can run. Hidden, unlike Collapsed, keeps the button's layout
                // space while playback runs.
                if (PlayStatus == StatusType.None ||
                    PlayStatus == StatusType.Pause)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
        }
        #endregion

        #region private command functions

        #region Play Command Functions

        private void PlayCommandExecute(object parameter)
        {
        }

        private bool PlayCommandCanExecute(object parameter)
        {
            // True for None and Pause. While playing in either direction, play is disabled.
            return PlayStatus == StatusType.None || PlayStatus == StatusType.Pause;
        }

        public ICommand PlayCommand
        {
            get
            {
                // Created on first read and reused afterwards, so CanExecuteChanged is raised on
                // the same instance the view bound to.
                if (_PlayCommand == null)
                    _PlayCommand = new DelegateCommand
                    {
                        ExecuteHandler = PlayCommandExecute
                        ,
                        CanExecuteHandler = PlayCommandCanExecute
                    };

                return _PlayCommand;
            }
        }
        #endregion

        #region Pause Command Functions

        private void PauseCommandExecute(object parameter)
        {

        }

        private bool PauseCommandCanExecute(object parameter)
        {
            // True only in Play or RevPlay, the complement of PlayCommandCanExecute.
            return PlayStatus != StatusType.None && PlayStatus != StatusType.Pause;
        }

        public ICommand PauseCommand
        {
            get
            {
                if (_PauseCommand == null)
                    _PauseCommand = new DelegateCommand { ExecuteHandler = PauseCommandExecute, CanExecuteHandler = PauseCommandCanExecute };

                return _PauseCommand;
            }
        }
        #endregion

        #region "Reverse command functions"

        private void ReverseCommandExecute(object parameter)
        {
        }


        private bool ReverseCommandCanExecute(object parameter)
        {
            // Reverse, like forward, is offered only while playback is running in either
            // direction. It is disabled when stopped or paused.
            return PlayStatus == StatusType.Play || PlayStatus == StatusType.RevPlay;
        }


        public ICommand ReverseCommand
        {
            get
            {
                if (_ReverseCommand == null)
                    _ReverseCommand = new DelegateCommand { ExecuteHandler = ReverseCommandExecute, CanExecuteHandler = ReverseCommandCanExecute };

                return _ReverseCommand;
            }
        }
        #endregion

        #region "Forward command functions"

        private void ForwardCommandExecute(object parameter)
        {
        }


        private bool ForwardCommandCanExecute(object parameter)
        {
            return PlayStatus == StatusType.Play || PlayStatus == StatusType.RevPlay;
        }


        public ICommand ForwardCommand
        {
            get
            {
                if (_ForwardCommand == null)
                    _ForwardCommand = new DelegateCommand { ExecuteHandler = ForwardCommandExecute, CanExecuteHandler = ForwardCommandCanExecute };

                return _ForwardCommand;
            }
        }
        #endregion


        #region Step Reverse Command Functions

        private void StepReverseCommandExecute(object parameter)
        {
        }

        private bool StepReverseCommandCanExecute(object parameter)
        {
            // Stepping needs an explicit pause. In the initial None state, both step commands stay
            // disabled.
            return PlayStatus == StatusType.Pause;
        }

        public ICommand StepReverseCommand
        {
            get
            {
                if (_StepReverseCommand == null)
                    _StepReverseCommand = new DelegateCommand { ExecuteHandler = StepReverseCommandExecute, CanExecuteHandler = StepReverseCommandCanExecute };

                return _StepReverseCommand;
            }
        }
        #endregion

        #region Step Forward Command Functions

        private void StepForwardCommandExecute(object parameter)
        {
        }

        private bool StepForwardCommandCanExecute(object parameter)
        {
            return PlayStatus == StatusType.Pause;
        }

        public ICommand StepForwardCommand
        {
            get
            {
                if (_StepForwardCommand == null)
                    _StepForwardCommand = new DelegateCommand { ExecuteHandler = StepForwardCommandExecute, CanExecuteHandler = StepForwardCommandCanExecute };

                return _StepForwardCommand;
            }
        }
        #endregion

        #endregion

        #endregion

        #region private functions

        /// <summary>
        /// 再生スピードの表示文字列を取得する
        /// </summary>
        private string GetPlaySpeedString()
        {
            // Returns an empty string for None and Pause, so the label is blank unless the video
            // is playing. For example, RevPlay at x4 gives "-x4" and Play at x05 gives "x0.5".
            string ret = string.Empty;

            if (PlayStatus == StatusType.Play)
            {
                switch (PlaySpeed)
                {
                    case PlaySpeedType.x05:
                        ret = "x0.5";
                        break;

                    case PlaySpeedType.x1:
                        ret = "x1";
                        break;

                    case PlaySpeedType.x2:
                        ret = "x2";
                        break;

                    case PlaySpeedType.x4:
                        ret = "x4";
                        break;

                    case PlaySpeedType.x8:
                        ret = "x8";
                        break;

                    case PlaySpeedType.x16:
                        ret = "x16";
                        break;

                    case PlaySpeedType.x32:
                        ret = "x32";
                        break;
                }
            }
            else if (PlayStatus == StatusType.RevPlay)
            {
                switch (PlaySpeed)
                {
                    case PlaySpeedType.x05:
                        ret = "-x0.5";
                        break;

                    case PlaySpeedType.x1:
                        ret = "-x1";
                        break;

                    case PlaySpeedType.x2:
                        ret = "-x2";
                        break;

                    case PlaySpeedType.x4:
                        ret = "-x4";
                        break;

                    case PlaySpeedType.x8:
                        ret = "-x8";
                        break;

                    case PlaySpeedType.x16:
                        ret = "-x16";
                        break;

                    case PlaySpeedType.x32:
                        ret = "-x32";
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 再生スピードの倍率を取得する
        /// </summary>
        private double GetPlaySpeedValue()
        {
            // The 1.0f literal is widened to double. Every declared speed overwrites it, so the
            // default applies only to an integer cast to PlaySpeedType outside the declared
            // values.
            double ret = 1.0f;

            switch (PlaySpeed)
            {
                case PlaySpeedType.x05:
                    ret = 0.5;
                    break;

                case PlaySpeedType.x1:
                    ret = 1.0;
                    break;

                case PlaySpeedType.x2:
                    ret = 2.0;
                    break;

                case PlaySpeedType.x4:
                    ret = 4.0;
                    break;

                case PlaySpeedType.x8:
                    ret = 8.0;
                    break;

                case PlaySpeedType.x16:
                    ret = 16.0;
                    break;

                case PlaySpeedType.x32:
                    ret = 32.0;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 再生速度を上げる
        /// </summary>
        private void PlaySpeedUp()
        {
            // Steps to the next declared speed. For example, x05 (0) becomes 1, which is x1. At
            // x32 (6), 7 is not defined, so the speed stays at x32 and no notification is raised.
            int no = (int)PlaySpeed;

            no = no + 1;
            if (Enum.IsDefined(typeof(PlaySpeedType), no))
            {
                PlaySpeed = (PlaySpeedType)no;
            }
        }

        #endregion

    }
}
