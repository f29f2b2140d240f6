/*
 * A WPF window that plays back recorded video from a single camera through the VideoOS SDK and
 * hands face-related work to a view model. The constructor builds the view model, creates a
 * dedicated playback controller in SetupControls, points the image viewer at the camera and that
 * controller, switches to playback, and then sends Play and a Goto to the start time. The event,
 * property and method members only forward to the view model. On close, the viewer is torn down
 * and the playback controller is released.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.PluginBase.ViewModel;
using Calbevia.Plugins.FaceMatching.PluginBase.Properties;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Window
{
    /// <summary>
    /// Holds one received alarm's data as plain strings, including the face box and detect status;
    /// nothing here converts or checks the values.
    /// </summary>
    public class RecvAlarmItem
    {
        public string AlarmDttm { get; set; }
        public string CamGUID { get; set; }
        public string MatchingFaceUri { get; set; }
        public string RegisteredFaceUri { get; set; }
        public string ToolTipText { get; set; }

        public string Name { get; set; }         // 회원테이블. 이름         KFACES.NAME   
        public string Remarks { get; set; }      // 회원테이블.소속         KFACES.REMARKS   
        public string Age { get; set; }     // 회원테이블. 나이      KFACES.BIRTH_DT      
        public string Gender { get; set; }       // 회원테이블. 성별         KFACES.GENDER
        /// <summary>
        /// The face box position and size are kept as text, so whatever reads them must parse them.
        /// </summary>
        public string face_x { get; set; }       
        public string face_y { get; set; }       
        public string face_w { get; set; }       
        public string face_h { get; set; }       
        public string detect_status { get; set; }
    }

    /// <summary>
    /// WindowRecordPlayerSelectable.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowRecordPlayerSelectable : BaseWindow
    {
        #region Public Variables 

        /// <summary>
        /// The view model that holds the window's state; every public member below only forwards to
        /// it.
        /// </summary>
        public WindowRecordPlayerSelectableViewModel vm;
        #endregion
        #region Private Variables
        /// <summary>
        /// Stream types reported by the camera; only the first entry is used.
        /// </summary>
        private IList<DataType> _streams;
        /// <summary>
        /// The window's own playback controller; it is created once in SetupControls and released
        /// and set to null on close.
        /// </summary>
        private FQID _playbackFQID;

        /// <summary>
        /// Frees the GDI bitmap handle that GetHbitmap returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion
        #region Constructors

        public WindowRecordPlayerSelectable(int cameraID, DateTime startDT, Item _cameraItem)
        {
            InitializeComponent();
            vm = new WindowRecordPlayerSelectableViewModel(null, panelImageAdorner, cameraID, startDT, _imageViewerControl);
            vm.View = this;
            DataContext = vm;
            vm.WindowTitle = "Record Player";
            // This must run before the viewer is wired up, because it creates _playbackFQID; if
            // the order were swapped, PlaybackControllerFQID would be set to null.
            SetupControls();

            StreamDataSource dataSource = new StreamDataSource(_cameraItem);
            _streams = dataSource.GetTypes();

            _playbackUserControl.SetCameras(new List<FQID>(new[] { _cameraItem.FQID }));

            _imageViewerControl.CameraFQID = _cameraItem.FQID;
            _imageViewerControl.PlaybackControllerFQID = _playbackFQID;
            // The camera must report at least one stream type, or indexing the empty list throws.
            _imageViewerControl.StreamId = _streams[0].Id;
            _imageViewerControl.Initialize();
            _imageViewerControl.Connect();
            _imageViewerControl.Selected = true;
            // This sets the mode for the whole environment, while EnablePlayback also sends the
            // mode change to this window's controller.
            EnvironmentManager.Instance.Mode = Mode.SmartFinder;

            EnablePlayback();
            // Play and Goto are addressed only to this window's controller, so other views keep
            // their own playback time.
            EnvironmentManager.Instance.SendMessage(new Message(MessageId.SmartClient.PlaybackCommand, new PlaybackCommandData() { Command = "Play" }), _playbackFQID);
            EnvironmentManager.Instance.SendMessage(new Message(MessageId.SmartClient.PlaybackCommand, new PlaybackCommandData() { Command = "Goto", DateTime = vm.StartDateTime }), _playbackFQID);

            // Converts the WinForms icon resource into a WPF BitmapSource so it can be shown as
            // the face-detect button image; the BitmapSource holds its own copy, so the GDI
            // bitmap is deleted after.
            IntPtr hBitmap = Properties.Resources.Icon.GetHbitmap();
            System.Windows.Media.Imaging.BitmapSource bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                                                hBitmap, IntPtr.Zero, Int32Rect.Empty,
                                                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            DeleteObject(hBitmap);
            ImageFD.Source = bitmapSource;
        }

        /// <summary>
        /// Subscriptions go straight to the view model, which is what raises the event; vm already
        /// exists because the constructor creates it first.
        /// </summary>
        public event UCRegistFaceImageCallDelegate evRegistFaceImageCall
        {
            add
            {
                vm.evRegistFaceImageCall += value;
            }

            remove
            {
                vm.evRegistFaceImageCall -= value;
            }
        }

        public event UCSetFaceImageCallDelegate evSetFaceImageCall
        {
            add
            {
                vm.evSetFaceImageCall += value;
            }

            remove
            {
                vm.evSetFaceImageCall -= value;
            }
        }

        /// <summary>
        /// Pass-through to the view model, with no state kept in the window.
        /// </summary>
        public int LangType  
        {
            get
            {
                return vm.LangType;
            }
            set
            {
                vm.LangType = value;
            }
        }

        public void SetCulture(int langType)
        {
            vm.SetCulture(langType);
        }

        public void SetDayFormat(int dayType, int timeType)
        {
            vm.SetDayFormat(dayType, timeType);
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// The viewer is disconnected before its display options are set, and the constructor
        /// connects it again later. The null check keeps a second call from making another
        /// controller.
        /// </summary>
        private void SetupControls()
        {
            _imageViewerControl.Disconnect();
            _imageViewerControl.EnableDigitalZoom = true;
            _imageViewerControl.MaintainImageAspectRatio = true;
            _imageViewerControl.EnableVisibleHeader = true;
            _imageViewerControl.EnableVisibleCameraName = true;
            _imageViewerControl.EnableVisibleLiveIndicator = true;
            _imageViewerControl.EnableVisibleTimestamp = true;

            if (_playbackFQID == null)
            {
                _playbackFQID = ClientControl.Instance.GeneratePlaybackController();
                _playbackUserControl.Init(_playbackFQID);
            }
        }

        /// <summary>
        /// Makes the playback bar usable and puts the viewer in browse mode, so it follows the
        /// controller rather than live video.
        /// </summary>
        private void EnablePlayback()
        {
            _playbackUserControl.Visibility = Visibility.Visible;
            _playbackUserControl.SetEnabled(true);
            _imageViewerControl.StartBrowse();
            EnvironmentManager.Instance.SendMessage(new Message(MessageId.System.ModeChangeCommand, Mode.SmartFinder), _playbackFQID);
        }

        /// <summary>
        /// Tears the viewer down in order: disconnect, close, then dispose. Setting the id to null
        /// after release means a repeated call releases nothing.
        /// </summary>
        private void BaseWindow_Closed(object sender, EventArgs e)
        {
            _imageViewerControl.Disconnect();
            _imageViewerControl.Close();
            _imageViewerControl.Dispose();
            if (_playbackFQID != null)
            {
                ClientControl.Instance.ReleasePlaybackController(_playbackFQID);
                _playbackFQID = null;
            }
        }
        #endregion

        /// <summary>
        /// The face-detect button only asks the view model to pause.
        /// </summary>
        private void btnFaceDetect_Click(object sender, RoutedEventArgs e)
        {  
            vm.pause();
        }  
    }
}
