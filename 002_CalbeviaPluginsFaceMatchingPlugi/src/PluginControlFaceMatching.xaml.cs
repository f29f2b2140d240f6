/*
 * Runs the face matching view item as one current instance: CreateInstance stops the previous
 * instance's alarm listener and thumbnail thread before building the next. With a stored licence,
 * the constructor starts an alarm listener on the configured port. For each real-time alarm,
 * FaceRTAlarm resolves the server key and the category name and colour, and holds them in fields
 * while FaceThumbThreadManager fetches both face images. FaceThumbCompleted then passes the images
 * to the dispatcher, which fills one reused notification window. Delete alarms close that window,
 * and its Play button opens recorded video from the alarm time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Media;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.PluginBase.Class;
using Calbevia.Plugins.FaceMatching.PluginBase.Window;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace Calbevia.Plugins.FaceMatching.PluginBase
{
    /// <summary>
    /// The face matching view item. With a stored licence it listens for the face servers' alarms,
    /// fetches the detected and the registered face image of each real-time alarm and shows them in
    /// a notification; without one it shows the no-licence message and starts nothing. Its context
    /// menu opens the settings window.
    /// </summary>
    public partial class PluginControlFaceMatching : ViewItemWpfUserControl
    {
        public static PluginControlFaceMatching Instance { get; private set; }

        /// <summary>
        /// Null when no licence is stored, and again after CloseFaceAlarmListener.
        /// </summary>
        private FaceAlarmListener _faceAlarmListener;
        private NotificationWindow _notification;
        /// <summary>
        /// Values of the latest alarm whose images are being fetched. A newer alarm replaces them,
        /// and FaceThumbCompleted pairs the images with whatever is held when it runs.
        /// </summary>
        private FaceRTAlarmEventArgs _fetchingAlarm;
        private string _fetchingCategory;
        private System.Drawing.Color _fetchingColor;
        /// <summary>
        /// Counts notifications shown by this control and is never reset, so the count keeps rising
        /// even after the window is closed and rebuilt.
        /// </summary>
        private int _alarmCount;

        /// <summary>
        /// A new view item takes over the alarm flow from the one before it.
        /// </summary>
        public static void CreateInstance()
        {
            // Stopped before the instance is replaced, so two instances never both receive alarms.
            Instance?.CloseFaceAlarmListener();
            Instance = new PluginControlFaceMatching();
        }

        private PluginControlFaceMatching()
        {
            InitializeComponent();
            // The settings window is reached with or without a licence: its licence tab stores one.
            SetupMenuItem.Click += new PluginFaceMatching().MenuItem_Click;
            // Constants and stored settings are loaded first; the listener port below is read from
            // the loaded constants.
            CommonSetup.SetupXmlConfig();
            DataStoreAccess.Load();
            // Without a licence the constructor stops here with no listener, so
            // CloseFaceAlarmListener later only finishes the thumbnail thread.
            if (!LicenseFlag.IsStoredFacePluginLicense)
            {
                MessageText.Text = Properties.Resources.MessageNoLicense;
                return;
            }
            MessageText.Text = Properties.Resources.ALARMTYPE_FACEMATCH;

            FaceThumbThreadManager.Instance.GetFaceThumbCompleted = this.FaceThumbCompleted;
            _faceAlarmListener = new FaceAlarmListener();
            _faceAlarmListener.SetRTAlarmEventHandler(this.FaceRTAlarm);
            _faceAlarmListener.SetAlarmDeleteEventHandler(this.FaceAlarmDelete);
            _faceAlarmListener.Start(IPAddress.Any, ConstantManager.Instance.GetAsInt("AlarmListenerPort"));
        }

        public void CloseFaceAlarmListener()
        {
            // Null-checked because no listener exists without a licence, and cleared so a second
            // call only finishes the thumbnail thread.
            if (_faceAlarmListener != null)
            {
                _faceAlarmListener.Stop();
                _faceAlarmListener.Dispose();
                _faceAlarmListener = null;
            }
            FaceThumbThreadManager.Instance.FinishFaceThumbThread();
        }

        private static List<Item> GetItems(Guid kind)
        {
            return Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, kind);
        }

        /// <summary>
        /// Finds the alarm's face server (by its number or address) for its encryption key, and
        /// its category (numbered from 1 as the category sync numbers them) for name and colour,
        /// then has both face images fetched.
        /// </summary>
        private void FaceRTAlarm(object sender, FaceRTAlarmEventArgs e)
        {
            // && binds tighter than ||, so a server matches by number or by address; the first
            // match wins, and with none the key below is empty.
            Item server = GetItems(FaceMathingPluginDefinition.ServerSettingKind).FirstOrDefault(
                x => x.Contains("ServerNo") && x.Properties["ServerNo"] == e.SVID || x.Contains("ServerIPAddress") && x.Properties["ServerIPAddress"] == e.ServerIPAddr);
            int number;
            // Category is a 1-based position among category items that have properties: "3" takes
            // the third, while "0", a negative or a non-numeric value gives no item. Without an
            // item the raw category string is shown and the colour is 0, fully transparent.
            Item category = int.TryParse(e.Category, out number) && number > 0
                ? GetItems(FaceMathingPluginDefinition.ServerCategoryKind).Where(x => x.Properties.Count > 0).ElementAtOrDefault(number - 1) : null;
            int color = 0;
            _fetchingCategory = category != null && category.Contains("CategoryName") ? category.Properties["CategoryName"] : e.Category;
            _fetchingColor = System.Drawing.Color.FromArgb(category != null && category.Contains("CategoryColor") && int.TryParse(category.Properties["CategoryColor"], out color) ? color : 0);
            _fetchingAlarm = e;
            string key = server != null && server.Contains("encryptionKey") ? server.Properties["encryptionKey"] : string.Empty;
            FaceThumbThreadManager.Instance.StartFaceThumbThread(e.DCTPATH, e.REGPATH, key);
        }

        private void FaceThumbCompleted(System.Drawing.Image dctImage, bool dctResult, System.Drawing.Image regImage, bool regResult)
        {
            // Copied into locals before queuing, so the queued call keeps this alarm's values even
            // if another alarm overwrites the fields meanwhile.
            FaceRTAlarmEventArgs alarm = _fetchingAlarm;
            string category = _fetchingCategory;
            System.Drawing.Color color = _fetchingColor;
            // BeginInvoke moves the window work onto the control's dispatcher thread and returns
            // without waiting.
            Dispatcher.BeginInvoke(new Action(() => ShowNotification(alarm, category, color, dctImage, regImage)));
        }

        private void ShowNotification(FaceRTAlarmEventArgs alarm, string category, System.Drawing.Color color, System.Drawing.Image dctImage, System.Drawing.Image regImage)
        {
            // One window is reused for every alarm; its Closed handler clears the field, so the
            // next alarm builds a new one.
            if (_notification == null)
            {
                _notification = new NotificationWindow(System.Windows.Window.GetWindow(this), NotificationWindow.NotificationMode.FaceMatching);
                _notification.PlayBtn.Click += PlayBtn_Click;
                _notification.Closed += (sender, args) => _notification = null;
            }
            // The alarm time is taken as UTC. It is shown in local time and stored as round-trip
            // "o" text, so PlayBtn_Click parses back the same instant.
            DateTime alarmTime = DateTime.SpecifyKind(alarm.AlarmDateTime, DateTimeKind.Utc);
            _notification.NotificationTitle = Properties.Resources.ALARMTYPE_FACEMATCH;
            _notification.TopDetailText = alarmTime.ToLocalTime().ToString();
            _notification.Count = ++_alarmCount;
            _notification.CategoryText = category;
            _notification.CategoryTextVisibility = string.IsNullOrEmpty(category) ? Visibility.Collapsed : Visibility.Visible;
            _notification.CategoryColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            _notification.SearchFaceImage = ImageAssistant.ConvertBitmapToBitmapImage(new Bitmap(dctImage));
            _notification.RegistFaceImage = ImageAssistant.ConvertBitmapToBitmapImage(new Bitmap(regImage));
            _notification.matching_face_org_size_w = dctImage.Width;
            _notification.matching_face_org_size_h = dctImage.Height;
            Item general = GetItems(FaceMathingPluginDefinition.GeneralSettingKind).FirstOrDefault();
            // Face frames are drawn only when the first general setting item has DispFaceFrame set
            // to exactly "1".
            _notification.IsDispFaceFrameOnAlarm = general != null && general.Contains("DispFaceFrame") && general.Properties["DispFaceFrame"] == "1";
            _notification.AlarmDttm = alarmTime.ToString("o");
            _notification.CamGUID = alarm.Guid;
            _notification.MatchingFaceUri = alarm.DCTPATH;
            _notification.RegisteredFaceUri = alarm.REGPATH;
            _notification.Tag = alarm.ALMID;
            _notification.AddRecvAlarmDetail(new RecvAlarmItem { AlarmDttm = _notification.AlarmDttm, CamGUID = alarm.Guid, MatchingFaceUri = alarm.DCTPATH, RegisteredFaceUri = alarm.REGPATH });
            _notification.UpdateRemarks();
            // Sized and placed at the bottom right of the window that shows the view item.
            if (_notification.Owner != null)
            {
                _notification.AdjustSize(1, 0, false);
            }
            _notification.Show();
        }

        /// <summary>
        /// A deleted alarm closes the notification that shows it.
        /// </summary>
        private void FaceAlarmDelete(object sender, FaceAlarmDeleteEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // The Tag holds only the latest alarm's ID, so deleting an earlier alarm leaves
                // the window open; closing it runs the Closed handler that clears _notification.
                if (_notification != null && (string)_notification.Tag == e.ALID)
                {
                    _notification.Close();
                }
            }));
        }

        /// <summary>
        /// Plays back the alarm's camera from the alarm time.
        /// </summary>
        private void PlayBtn_Click(object sender, RoutedEventArgs e)
        {
            Guid camera;
            // A CamGUID that fails to parse or names no known camera shows the error instead of a
            // player.
            Item cameraItem = Guid.TryParse(_notification.CamGUID, out camera) ? Configuration.Instance.GetItem(camera, Kind.Camera) : null;
            if (cameraItem == null)
            {
                MessageBox.Show(Properties.Resources.ErrMsgPlayWindowNotDisplayed, Properties.Resources.MessageWindowTitle);
                return;
            }
            // RoundtripKind restores the UTC kind written by ShowNotification, so playback starts
            // at the alarm instant.
            new WindowRecordPlayerSelectable(0, DateTime.Parse(_notification.AlarmDttm, null, System.Globalization.DateTimeStyles.RoundtripKind), cameraItem).Show();
        }
    }
}
