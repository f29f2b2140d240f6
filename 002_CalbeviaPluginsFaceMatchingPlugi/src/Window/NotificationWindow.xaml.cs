/*
 * Code-behind for a WPF popup that shows face-matching and other alarms. Its texts, images,
 * colours and button visibilities are dependency properties that the XAML binds to. The
 * constructor or SetModeVisual sets the mode. AdjustSize then sizes the popup from a scale or a
 * fixed preset and places it at the bottom-right of its owner or of the owner's screen. Callers
 * pass received alarm records to AddRecvAlarmDetail, which keeps them in a small rolling buffer;
 * UpdateRemarks later finds the record matching the window's own camera, time and image paths and
 * copies its remarks, details and face coordinates onto the window. CheckAndDispFaceFrame converts
 * those coordinates from source-image pixels to the displayed image, and runs again whenever the
 * detected image or its displayed size changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms;

using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.PluginBase.Properties;
using Rectangle = System.Drawing.Rectangle;

using VideoOS.Platform.Client;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Window
{
    /// <summary>
    /// 通知ウィンドウ
    /// </summary>
    public partial class NotificationWindow
    {
        /// <summary>通知最大数</summary>
        private const int MAX_ALARM_COUNT = 1000;
        /// <summary>トラブル最大数</summary>
        private const int MAX_TROUBLE_COUNT = 2000;
        /// <summary>アラーム最大数超え表示</summary>
        private const string DIS_ALARM_COUNT = "1000<";
        /// <summary>トラブル最大数超え表示</summary>
        private const string DIS_TROUBLE_COUNT = "2000<";
        /// <summary>再生カテゴリ</summary>
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary>初期幅(Width)</summary>
        private const double NOTIFICATION_WIDTH = 270;
        /// <summary>初期高さ(Height)</summary>
        private const double NOTIFICATION_HEIGHT = 200;
        /// <summary>初期幅 FM(Width)</summary>
        private const double NOTIFICATION_FM_WIDTH = 270;
        /// <summary>初期高さ FM(Height)</summary>
        private const double NOTIFICATION_FM_HEIGHT = 330;
        /// <summary>初期フォントサイズ FM</summary>
        private const double NOTIFICATION_FM_FONTSIZE = 12;
        /// <summary>初期登録画像最大幅(Width) FM</summary>
        private const double NOTIFICATION_FM_IMAGEMAX = 140;
        /// <summary>初期幅 FM(Width)</summary>
        private const double NOTIFICATION_FM_WIDTH_10 = 684;
        /// <summary>初期高さ FM(Height)</summary>
        private const double NOTIFICATION_FM_HEIGHT_10 = 610;
        /// <summary>初期フォントサイズ FM</summary>
        private const double NOTIFICATION_FM_FONTSIZE_10 = 16;
        /// <summary>初期登録画像最大幅(Width) FM</summary>
        private const double NOTIFICATION_FM_IMAGEMAX_10 = 320;

        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE = 0xF010;
        private const int SC_MASK = 0xFFF0;

        /// <summary>
        /// Fixed presets keyed by popup size. AdjustSize uses them to replace the scaled size and
        /// to set the font size and image limit. E_PopupSize has no zero member, so an unassigned
        /// PopupSize (0) matches no key and the scaled size stays.
        /// </summary>
        private readonly Dictionary<E_PopupSize, PopupConfig> _dicPopUpSize = new Dictionary<E_PopupSize, PopupConfig>()
        {
            { E_PopupSize.SMALL_01, new PopupConfig(){Width=NOTIFICATION_FM_WIDTH,Height=NOTIFICATION_FM_HEIGHT,TextFontSize=NOTIFICATION_FM_FONTSIZE,ImageMaxSize=NOTIFICATION_FM_IMAGEMAX}},
            { E_PopupSize.LARGE_MAX, new PopupConfig(){Width=NOTIFICATION_FM_WIDTH_10,Height=NOTIFICATION_FM_HEIGHT_10,TextFontSize=NOTIFICATION_FM_FONTSIZE_10,ImageMaxSize=NOTIFICATION_FM_IMAGEMAX_10}}
        };

        //PopUp最大数
        private int _maxCount;
        /// <summary>
        /// Shown instead of the number once Count exceeds _maxCount. SetModeVisual fills both from
        /// MAX_ALARM_COUNT and DIS_ALARM_COUNT, and only in FaceMatching mode.
        /// </summary>
        private string _maxCountString;
        private NotificationMode _mode;
        private PopupOrder _order;
        private int _count;
        /// <summary>
        /// Rolling buffer of recently received alarm records that UpdateRemarks searches.
        /// AddRecvAlarmDetail caps it at eleven entries, oldest first.
        /// </summary>
        private List<RecvAlarmItem> _recvAlarmList = new List<RecvAlarmItem>();

        /// <summary>
        /// Last face-matching size set by AdjustSize. SetModeVisual reapplies it, so switching into
        /// FaceMatching mode keeps the most recent size instead of the initial one.
        /// </summary>
        private double _lastFMWidth = NOTIFICATION_FM_WIDTH;
        private double _lastFMHeight = NOTIFICATION_FM_HEIGHT;

        /// <summary>
        /// Size, font size and registered-image limit for one popup size preset.
        /// </summary>
        private class PopupConfig
        {
            public double Width { get; set; }
            public double Height { get; set; }
            public double TextFontSize { get; set; }
            public double ImageMaxSize { get; set;}
        }

        public enum NotificationMode
        {
            Event, Alarm, Demo, FaceMatching
        }

        public enum PopupOrder
        {
            First, Second
        }

        /// <summary>
        /// Values are 1 and 10; AdjustSize looks them up in _dicPopUpSize.
        /// </summary>
        public enum E_PopupSize
        {
            SMALL_01 = 1,
            LARGE_MAX = 10
        }

        #region Dependency Property ------------------------------
        // 何かを起動させる側は、自分が今ウィンドウを起動させていいのかを判断し、
        // どうやってウィンドウを起動させるのかをウィンドウ側に指示する。

        // お知らせのタイトル
        public static readonly DependencyProperty NotificationTitleProperty =
            DependencyProperty.Register("NotificationTitle", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        public string NotificationTitle
        {
            get { return (string)GetValue(NotificationTitleProperty); }
            set { SetValue(NotificationTitleProperty, value); }
        }

        // イベントの名前
        public static readonly DependencyProperty OutlineTextProperty =
            DependencyProperty.Register("OutlineText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        public string OutlineText
        {
            get { return (string)GetValue(OutlineTextProperty); }
            set { SetValue(OutlineTextProperty, value); }
        }

        // 区切り線の表示
        private static readonly DependencyProperty SeparatorVisibilityProperty =
            DependencyProperty.Register("SeparatorVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        private Visibility SeparatorVisibility
        {
            get { return (Visibility)GetValue(SeparatorVisibilityProperty); }
            set { SetValue(SeparatorVisibilityProperty, value); }
        }

        // 上の詳細テキスト
        public static readonly DependencyProperty TopDetailTextProperty =
            DependencyProperty.Register("TopDetailText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        public string TopDetailText
        {
            get { return (string)GetValue(TopDetailTextProperty); }
            set { SetValue(TopDetailTextProperty, value); }
        }

        // 下の詳細テキスト
        public static readonly DependencyProperty MidDetailTextProperty =
            DependencyProperty.Register("MidDetailText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        public string MidDetailText
        {
            get { return (string)GetValue(MidDetailTextProperty); }
            set { SetValue(MidDetailTextProperty, value); }
        }


        // 下の詳細テキスト
        public static readonly DependencyProperty BotDetailTextProperty =
            DependencyProperty.Register("BotDetailText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));

        public string BotDetailText
        {
            get { return (string)GetValue(BotDetailTextProperty); }
            set { SetValue(BotDetailTextProperty, value); }
        }

        // リアルタイム画面表示ボタンの表示
        public static readonly DependencyProperty LiveBtnVisibilityProperty =
            DependencyProperty.Register("LiveBtnVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        public Visibility LiveBtnVisibility
        {
            get { return (Visibility)GetValue(LiveBtnVisibilityProperty); }
            set { SetValue(LiveBtnVisibilityProperty, value); }
        }

        // 再生画面表示ボタンの表示
        public static readonly DependencyProperty PlayBtnVisibilityProperty =
            DependencyProperty.Register("PlayBtnVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        public Visibility PlayBtnVisibility
        {
            get { return (Visibility)GetValue(PlayBtnVisibilityProperty); }
            set { SetValue(PlayBtnVisibilityProperty, value); }
        }

        // 通知の背景の色
        private static readonly DependencyProperty BackgroundColorProperty =
            DependencyProperty.Register("BackgroundColor", typeof(Brush), typeof(NotificationWindow), new PropertyMetadata(null));
        private Brush BackgroundColor
        {
            get { return (Brush)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        // 検知画像表示
        public static readonly DependencyProperty SearchFaceImageProperty =
           DependencyProperty.Register("SearchFaceImage", typeof(BitmapImage), typeof(NotificationWindow), new PropertyMetadata(null));
        public BitmapImage SearchFaceImage
        {
            get { return (BitmapImage)GetValue(SearchFaceImageProperty); }
            // Only assignments through this CLR property run the code below. WPF bindings and
            // direct SetValue calls change the value without refreshing the stored pixel size or
            // the face frame.
            set
            {
                // Stored first, so the face frame check below sees the new image.
                SetValue(SearchFaceImageProperty, value);
                // The catch swallows any failure of the frame calculation, so the image stays set
                // even when the frame can't be computed.
                try
                {
                    if (value != null)
                    {
                        // The source image's pixel size is kept so CheckAndDispFaceFrame can scale
                        // face coordinates, which are in that image's own pixels, to the displayed
                        // size.
                        matching_face_org_size_w = value.PixelWidth;
                        matching_face_org_size_h = value.PixelHeight;
                        CheckAndDispFaceFrame();
                    }
                    else
                    {
                        // Zero sizes make CheckAndDispFaceFrame hide the frame the next time it
                        // runs.
                        matching_face_org_size_w = 0;
                        matching_face_org_size_h = 0;
                    }
                }
                catch
                {

                }
            }
        }


        // 登録顔画像表示
        public static readonly DependencyProperty RegistFaceImageProperty =
            DependencyProperty.Register("RegistFaceImage", typeof(BitmapImage), typeof(NotificationWindow), new PropertyMetadata(null));
        public BitmapImage RegistFaceImage
        {
            get { return (BitmapImage)GetValue(RegistFaceImageProperty); }
            set { SetValue(RegistFaceImageProperty, value); }
        }

        /// <summary>
        /// Setting Mode directly changes only the stored value that AdjustSize branches on;
        /// SetModeVisual is what applies the matching visuals.
        /// </summary>
        public NotificationMode Mode { get { return _mode; } set { _mode = value; } }

        public PopupOrder Order { get { return _order; } set { _order = value; } }

        // 個数のテキスト
        private static readonly DependencyProperty CountTextProperty =
            DependencyProperty.Register("CountText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        private string CountText
        {
            get { return (string)GetValue(CountTextProperty); }
            set { SetValue(CountTextProperty, value); }
        }

        // 個数
        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                // Example: with _maxCount 1000, a count of 1000 shows "1000" and 1001 shows the
                // overflow text "1000<".
                CountText = _count.ToString();
                if (_count > _maxCount)
                {
                    CountText = _maxCountString;
                }
            }
        }

        // カテゴリーのテキスト
        public static readonly DependencyProperty CategoryTextProperty =
            DependencyProperty.Register("CategoryText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        public string CategoryText
        {
            get { return (string)GetValue(CategoryTextProperty); }
            set { SetValue(CategoryTextProperty, value); }
        }

        // カテゴリーの色
        private static readonly DependencyProperty CategoryColorProperty =
            DependencyProperty.Register("CategoryColor", typeof(System.Windows.Media.Brush), typeof(NotificationWindow), new PropertyMetadata(null));
        public Brush CategoryColor
        {
            get { return (Brush)GetValue(CategoryColorProperty); }
            set
            {
                SetValue(CategoryColorProperty, value);
                // A null brush collapses the colour swatch; any brush shows it.
                CategoryColorVisibility = (null == value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// 設定内容
        public static readonly DependencyProperty RemarksTextProperty =
           DependencyProperty.Register("RemarksText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));

        public string RemarksText
        {
            get { return (string)GetValue(RemarksTextProperty); }
            set { SetValue(RemarksTextProperty, value); }
        }

        // ツールチップ表示
        public static readonly DependencyProperty IsToolTipVisibleProperty =
            DependencyProperty.Register("IsToolTipVisible", typeof(bool), typeof(NotificationWindow), new PropertyMetadata(false));
        public bool IsToolTipVisible
        {
            get { return (bool)GetValue(IsToolTipVisibleProperty); }
            set { SetValue(IsToolTipVisibleProperty, value); }
        }

        /// カテゴリーの色Visibility
        private static readonly DependencyProperty CategoryColorVisibilityProperty =
        DependencyProperty.Register("CategoryColorVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        public Visibility CategoryColorVisibility
        {
            get { return (Visibility)GetValue(CategoryColorVisibilityProperty); }
            set { SetValue(CategoryColorVisibilityProperty, value); }
        }

        /// <summary>
        /// カメラ識別子GUID
        /// </summary>
        public string CamGUID{ get; set; }
        /// <summary>
        /// 検知画像のURI
        /// </summary>
        public string MatchingFaceUri { get; set; }
        /// <summary>
        /// 登録顔画像のURI
        /// </summary>
        public string RegisteredFaceUri { get; set; }
        /// <summary>
        /// 最終検知日時
        /// </summary>
        public string AlarmDttm { get; set; }
        /// <summary>
        /// 検知画像の顔枠　X座標
        /// </summary>
        public string matching_face_x { get; set; }
        /// <summary>
        /// 検知画像の顔枠　Y座標
        /// </summary>
        public string matching_face_y { get; set; }
        /// <summary>
        /// 検知画像の顔枠　幅
        /// </summary>
        public string matching_face_w { get; set; }
        /// <summary>
        /// 検知画像の顔枠　高さ
        /// </summary>
        public string matching_face_h { get; set; }
        /// <summary>
        /// 検知画像サイズ 幅
        /// </summary>
        public int matching_face_org_size_w { get; set; } = 0;
        /// <summary>
        /// 検知画像サイズ 高さ
        /// </summary>
        public int matching_face_org_size_h { get; set; } = 0;

        /// <summary>
        /// 検知画像　顔枠 X座標(枠線の赤色で描画範囲がわからなくなるので、左上に４ドット幅分オフセットした座標)
        /// </summary>
        public int m_face_x
        {
            get { return (int)GetValue(m_face_xProperty); }
            set { SetValue(m_face_xProperty, value); }
        }
        /// <summary>
        /// A dependency property so the XAML overlay follows each change. In this class only
        /// CheckAndDispFaceFrame writes the four frame values.
        /// </summary>
        private static readonly DependencyProperty m_face_xProperty =
            DependencyProperty.Register("m_face_x", typeof(int), typeof(NotificationWindow), new PropertyMetadata(0));

        /// <summary>
        /// 検知画像　顔枠 Y座標(枠線の赤色で描画範囲がわからなくなるので、左上に４ドット幅分オフセットした座標)
        /// </summary>
        public int m_face_y
        {
            get { return (int)GetValue(m_face_yProperty); }
            set { SetValue(m_face_yProperty, value); }
        }
        private static readonly DependencyProperty m_face_yProperty =
            DependencyProperty.Register("m_face_y", typeof(int), typeof(NotificationWindow), new PropertyMetadata(0));


        /// <summary>
        /// 検知画像　顔枠 幅
        /// </summary>
        public int m_face_w
        {
            get { return (int)GetValue(m_face_wProperty); }
            set { SetValue(m_face_wProperty, value); }
        }
        private static readonly DependencyProperty m_face_wProperty =
            DependencyProperty.Register("m_face_w", typeof(int), typeof(NotificationWindow), new PropertyMetadata(0));

        /// <summary>
        /// 検知画像　顔枠 高さ
        /// </summary>
        public int m_face_h
        {
            get { return (int)GetValue(m_face_hProperty); }
            set { SetValue(m_face_hProperty, value); }
        }
        private static readonly DependencyProperty m_face_hProperty =
            DependencyProperty.Register("m_face_h", typeof(int), typeof(NotificationWindow), new PropertyMetadata(0));

        /// <summary>
        /// 検知画像　顔枠　表示可否
        /// </summary>
        public Visibility FaceRectVisibility
        {
            get { return (Visibility)GetValue(FaceRectVisibilityProperty); }
            set { SetValue(FaceRectVisibilityProperty, value); }
        }
        /// <summary>
        /// Hidden by default, so no frame shows until CheckAndDispFaceFrame finds valid data.
        /// </summary>
        private static readonly DependencyProperty FaceRectVisibilityProperty =
            DependencyProperty.Register("FaceRectVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Hidden));

        /// <summary>
        /// Alarm受信時に顔枠を表示するかどうか
        /// </summary>
        public bool IsDispFaceFrameOnAlarm { get; set; } = false;

        /// <summary>
        /// 上段テキストの他に詳細情報を表示するラベルを表示するか
        /// True:する、False:しない
        /// </summary>
        public Visibility TopDetailOtherVisibility
        {
            get { return (Visibility)GetValue(TopDetailOtherVisibilityProperty); }
            set { SetValue(TopDetailOtherVisibilityProperty, value); }
        }
        private static readonly DependencyProperty TopDetailOtherVisibilityProperty =
            DependencyProperty.Register("TopDetailOtherVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// 下段テキストの他に詳細情報を表示するラベルを表示するか
        /// True:する、False:しない
        /// </summary>
        public Visibility MidDetailOtherVisibility
        {
            get { return (Visibility)GetValue(MidDetailOtherVisibilityProperty); }
            set { SetValue(MidDetailOtherVisibilityProperty, value); }
        }
        private static readonly DependencyProperty MidDetailOtherVisibilityProperty =
            DependencyProperty.Register("MidDetailOtherVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// 上段テキストの他に詳細情報を表示するラベルの第２ラベルのテキスト
        /// </summary>
        public string Top2ndText
        {
            get { return (string)GetValue(Top2ndTextProperty); }
            set { SetValue(Top2ndTextProperty, value); }
        }
        private static readonly DependencyProperty Top2ndTextProperty =
            DependencyProperty.Register("Top2ndText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));

        /// <summary>
        /// 上段テキストの他に詳細情報を表示するラベルの第３ラベルのテキスト
        /// </summary>
        public string Top3rdText
        {
            get { return (string)GetValue(Top3rdTextProperty); }
            set { SetValue(Top3rdTextProperty, value); }
        }
        private static readonly DependencyProperty Top3rdTextProperty =
            DependencyProperty.Register("Top3rdText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));

        /// <summary>
        /// 下段テキストの他に詳細情報を表示するラベルの第２ラベルのテキスト
        /// </summary>
        public string Mid2ndText
        {
            get { return (string)GetValue(Mid2ndTextProperty); }
            set { SetValue(Mid2ndTextProperty, value); }
        }
        private static readonly DependencyProperty Mid2ndTextProperty =
            DependencyProperty.Register("Mid2ndText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));

        /// <summary>
        /// 下段テキストの他に詳細情報を表示するラベルの第３ラベルのテキスト
        /// </summary>
        public string Mid3rdText
        {
            get { return (string)GetValue(Mid3rdTextProperty); }
            set { SetValue(Mid3rdTextProperty, value); }
        }
        private static readonly DependencyProperty Mid3rdTextProperty =
            DependencyProperty.Register("Mid3rdText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));

        public double TextFontSize
        {
            get { return (double)GetValue(TextFontSizeProperty); }
            set
            {
                SetValue(TextFontSizeProperty, value);
            }
        }
        /// <summary>
        /// The defaults match the SMALL_01 preset, so a popup with no preset applied starts at font
        /// size 12 and image limit 140.
        /// </summary>
        private static readonly DependencyProperty TextFontSizeProperty =
            DependencyProperty.Register("TextFontSize", typeof(double), typeof(NotificationWindow), new PropertyMetadata(NOTIFICATION_FM_FONTSIZE));

        public double ImageMaxSize
        {
            get { return (double)GetValue(ImageMaxSizeProperty); }
            set
            {
                SetValue(ImageMaxSizeProperty, value);
            }
        }

        private static readonly DependencyProperty ImageMaxSizeProperty =
            DependencyProperty.Register("ImageMaxSize", typeof(double), typeof(NotificationWindow), new PropertyMetadata(NOTIFICATION_FM_IMAGEMAX));

        /// カテゴリーのテキストVisibility
        private static readonly DependencyProperty CategoryTextVisibilityProperty =
            DependencyProperty.Register("CategoryTextVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Collapsed));
        public Visibility CategoryTextVisibility
        {
            get { return (Visibility)GetValue(CategoryTextVisibilityProperty); }
            set { SetValue(CategoryTextVisibilityProperty, value); }
        }

        public E_PopupSize PopupSize { get; set; }

        #endregion
        //-----------------------------------------------------------

        // コンストラクタ
        public NotificationWindow()
        {
            this.InitializeComponent();
        }

        // コンストラクタ
        public NotificationWindow(System.Windows.Window owner, NotificationMode notificationMode)
        {
            // Mode visuals are applied before the owner is adopted. The owner and its DataContext
            // are taken only when the owner is visible. Otherwise the popup has no owner and
            // AdjustSize leaves its position unchanged.
            this.InitializeComponent();

            // ビジュアル面を初期化
            SetModeVisual(notificationMode);

            // このウィンドウのオーナー情報を引き継ぐ
            if (owner != null)
            {
                if (owner.IsVisible == true)
                {
                    this.Owner = owner;
                    this.DataContext = owner.DataContext;
                }

            }
        }

        public void SetLivePlayButtonVisible(int equipmentId, int cameraId, bool isFourStreamMatch)
        {
        }

        // 通知のサイズを調整
        public void AdjustSize(double scale, double offset, bool isFullScreen)
        {
            // The scaled base size depends on the mode, and face-matching sizes are also
            // remembered for SetModeVisual. Example: scale 1.5 in FaceMatching mode gives 405 by
            // 495.
            if (_mode == NotificationMode.FaceMatching)
            {
                Width = NOTIFICATION_FM_WIDTH * scale;
                Height = NOTIFICATION_FM_HEIGHT * scale;
                _lastFMWidth = Width;
                _lastFMHeight = Height;
            }
            else
            {
                Width = NOTIFICATION_WIDTH * scale;
                Height = NOTIFICATION_HEIGHT * scale;
            }

            PopupConfig sizeConfig = null;
            // A known PopupSize replaces the scaled size outright, so scale has no effect on it.
            // For example, LARGE_MAX gives 684 by 610 with font size 16 and image limit 320. This
            // runs after the mode branch, so it wins in every mode.
            if (_dicPopUpSize.ContainsKey(PopupSize))
            {
                sizeConfig = _dicPopUpSize[PopupSize];
                Width = sizeConfig.Width;
                Height = sizeConfig.Height;

                TextFontSize = sizeConfig.TextFontSize;
                ImageMaxSize = sizeConfig.ImageMaxSize;
                _lastFMWidth = Width;
                _lastFMHeight = Height;
            }

            // Without an owner only the size changes and the position is kept as it is.
            if (Owner == null) // オーナーがない場合は位置を変えない
            {
                return;
            }

            // When the owner is in its normal state, the popup aligns to the owner's own
            // bottom-right corner, raised by offset. Example: owner Top 100, Height 800, popup
            // Height 330 and offset 20 give Top 550.
            if (Owner.WindowState == WindowState.Normal) // オーナーがフルスクリーンじゃない場合
            {
                // 右下にウィンドウをもってくる
                Top = Owner.Top + Owner.Height - Height - offset;
                Left = Owner.Left + Owner.Width - Width;
                return;
            }

            // For a maximized or minimized owner, both remaining paths place the popup at the
            // bottom-right of the working area of the screen holding the owner's rectangle, so
            // isFullScreen gives the same result either way. Example: working area 0,0,1920,1040,
            // popup 684 by 610 and offset 20 give Top 410 and Left 1236.
            if (isFullScreen)
            {
                var rect = Screen.GetWorkingArea(
                    new Rectangle((int)Owner.Left, (int)Owner.Top, (int)Owner.ActualWidth, (int)Owner.ActualHeight));
                //右下にウィンドウを持ってくる
                Top = rect.Top + rect.Height - Height - offset;
                Left = rect.Left + rect.Width - Width;

                return;
            }

            var rect2 = Screen.GetWorkingArea(
                    new Rectangle((int)Owner.Left, (int)Owner.Top, (int)Owner.ActualWidth, (int)Owner.ActualHeight));

            //右下にウィンドウを持ってくる
            Top = rect2.Top + rect2.Height - Height - offset;
            Left = rect2.Left + rect2.Width - Width;
        }

        public void UpdateRemarks()
        {
            // Can be called from any thread. Off the UI thread it re-enters itself synchronously
            // through Dispatcher.Invoke, because the dependency properties it sets may only be
            // touched on the dispatcher thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    UpdateRemarks();
                }));
                return;
            }

            // Picks the first buffered record whose time and camera equal this window's and whose
            // two image URIs have the same paths; IsSameUriPath ignores hosts, schemes and
            // queries. With no match nothing on the window changes, the face frame included.
            var item = _recvAlarmList.Where(x => x.AlarmDttm == AlarmDttm &&
                                                x.CamGUID == CamGUID &&
                                                IsSameUriPath(x.MatchingFaceUri, MatchingFaceUri) &&
                                                IsSameUriPath(x.RegisteredFaceUri, RegisteredFaceUri)).FirstOrDefault();
            if (item == null) return;

            RemarksText = item.Remarks;

            // The tooltip shows only when there is remark text to show.
            if (string.IsNullOrEmpty(RemarksText))
            {
                IsToolTipVisible = false;
            }
            else
            {
                IsToolTipVisible = true;
            }

            //MatchNGの場合には詳細を表示
            if (item.detect_status != "1" && (this.PopupSize == E_PopupSize.LARGE_MAX))
            {
                string name = string.IsNullOrEmpty(item.Name) ? "" : item.Name;
                string age = item.Age;
                string gen = item.Gender;

                MidDetailText = Properties.Resources.NOTFICATION_NAME + name;
                Mid2ndText = age;
                Mid3rdText = gen;
                BotDetailText = Properties.Resources.NOTFICATION_REMARKS + item.Remarks;
            }

            // Face coordinates arrive as strings and are parsed during the frame calculation.
            // Refreshing them here redraws the frame for this record.
            this.matching_face_x = item.face_x;
            this.matching_face_y = item.face_y;
            this.matching_face_w = item.face_w;
            this.matching_face_h = item.face_h;
            this.CheckAndDispFaceFrame();
        }

        /// <summary>
        /// Computes the face-rectangle overlay for the displayed detected image, or zeroes and
        /// hides it. Each of these leaves it hidden: the option off, any coordinate string empty,
        /// no image, a non-positive displayed width or source size, a scaled width or height of
        /// zero or less, or any exception.
        /// </summary>
        public void CheckAndDispFaceFrame()
        {
            try
            {
                if (this.IsDispFaceFrameOnAlarm)
                {
                    if (string.IsNullOrEmpty(this.matching_face_x)
                        || string.IsNullOrEmpty(this.matching_face_y)
                        || string.IsNullOrEmpty(this.matching_face_w)
                        || string.IsNullOrEmpty(this.matching_face_h)
                        || this.SearchFaceImage == null
                        || this.DetectFaceImage.Width <= 0
                        || this.matching_face_org_size_w <= 0
                        || this.matching_face_org_size_h <= 0)
                    {
                        this.m_face_x = 0;
                        this.m_face_y = 0;
                        this.m_face_w = 0;
                        this.m_face_h = 0;
                        this.FaceRectVisibility = Visibility.Hidden;
                        return;
                    }

                    // Both axes scale against the displayed width, so the displayed image is
                    // treated as viewSize by viewSize. Example: a 640 by 480 source shown at 320
                    // gives factors 0.5 and about 0.667, so a face at 100,120 sized 200 by 150
                    // becomes 50,80 sized 100 by 100.
                    double viewSize = this.DetectFaceImage.Width;

                    double result_x = viewSize / this.matching_face_org_size_w;

                    double result_y = viewSize / this.matching_face_org_size_h;


                    // Unparsable strings count as 0 through GetInt, so a non-numeric width or
                    // height ends in the hidden case below. The int cast truncates toward zero.
                    this.m_face_x = (int)(this.GetInt(this.matching_face_x, 0) * result_x);
                    this.m_face_y = (int)(this.GetInt(this.matching_face_y, 0) * result_y);
                    this.m_face_w = (int)(this.GetInt(this.matching_face_w, 0) * result_x);
                    this.m_face_h = (int)(this.GetInt(this.matching_face_h, 0) * result_y);



                    //顔枠座標及び顔枠サイズの補正
                    if (this.m_face_w <= 0 || this.m_face_h <= 0)
                    {
                        this.m_face_x = 0;
                        this.m_face_y = 0;
                        this.m_face_w = 0;
                        this.m_face_h = 0;
                        this.FaceRectVisibility = Visibility.Hidden;
                    }
                    else
                    {
                        //画像をはみ出る場合は調整してやる
                        if (this.m_face_x + this.m_face_w > viewSize)
                        {
                            this.m_face_w = ((int)viewSize) - this.m_face_x;
                        }
                        if (this.m_face_y + this.m_face_h > viewSize)
                        {
                            this.m_face_h = ((int)viewSize) - this.m_face_y;
                        }

                        this.FaceRectVisibility = Visibility.Visible;
                    }
                }
                else
                {
                    this.m_face_x = 0;
                    this.m_face_y = 0;
                    this.m_face_w = 0;
                    this.m_face_h = 0;
                    this.FaceRectVisibility = Visibility.Hidden;
                }
            }
            catch
            {
                this.m_face_x = 0;
                this.m_face_y = 0;
                this.m_face_w = 0;
                this.m_face_h = 0;
                this.FaceRectVisibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Returns defaultval when the text isn't an integer. The reassignment is needed because
        /// TryParse sets result to 0 on failure, which would otherwise replace a nonzero default.
        /// </summary>
        public int GetInt(string intstr, int defaultval = 0)
        {
            int result = defaultval;
            try
            {
                if (!int.TryParse(intstr, out result))
                {
                    result = defaultval;
                }
            }
            catch
            {

            }

            return result;
        }

        private bool IsSameUriPath(string uri1, string uri2)
        {
            try
            {
                var res = new Uri(uri1);
                string path1 = res.AbsolutePath;
                var rgd1 = new Uri(uri2);
                string path2 = rgd1.AbsolutePath;

                if (path1 == path2) return true;
            }
            catch { }

            return false;
        }

        public void AddRecvAlarmDetail(RecvAlarmItem item)
        {
            if (item == null) return;

            // Null items are ignored. Once the list holds more than ten records, the oldest is
            // dropped before adding, so it settles at eleven: a list of 11 loses its first record
            // and gains the new one.
            if (_recvAlarmList.Count > 10)
            {
                _recvAlarmList.RemoveAt(0);
            }

            _recvAlarmList.Add(item);
        }

        #region Notification Methods -----------------------------
        //-----------------------------------------------------------

        #region イベント

        // コントロールのロードイベント
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Switches this window's rendering to software only and installs WndProc on its HWND.
            // Both steps need the window's presentation source, which exists once the window has
            // loaded.
            var window = sender as System.Windows.Window;
            if (window != null)
            {
                var source = PresentationSource.FromVisual(window) as HwndSource;
                var target = source.CompositionTarget;
                // Try without hardware acceleration.
                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
                source.AddHook(WndProc);
            }

            //マウスカーソルをテロップウィンドウ移動ができるカーソルに変更
            try
            {
                // Builds the move cursor from resource bytes. If the resource can't be read as a
                // cursor, the header keeps its default cursor.
                using (var stream = new MemoryStream(Properties.Resources.hand_move))
                {
                    var newCursor = new System.Windows.Input.Cursor(stream);
                    stackpanelHeader.Cursor = newCursor;
                }
            }
            catch (Exception)
            {
                // 情報取得に失敗
            }

        }

        /// <summary>
        /// Returns zero without setting handled, so every message goes on to default processing.
        /// </summary>
        static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            return IntPtr.Zero;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            // 閉じるボタンのイベント
            this.Close();
        }
        
        //テロップウィンドウ移動対応
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove blocks until the mouse button is released, so the previous cursor is
            // restored only after the move ends.
            System.Windows.Input.Cursor prevCursor = stackpanelHeader.Cursor;
            stackpanelHeader.Cursor = System.Windows.Input.Cursors.SizeAll;

            this.DragMove();

            stackpanelHeader.Cursor = prevCursor;
        }
        #endregion

        //-----------------------------------------------------------
        #endregion

        private void Image_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The frame scale depends on the displayed image width, so a resize reruns the
            // calculation. Failures are ignored.
            try
            {
                CheckAndDispFaceFrame();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Records the mode. Only FaceMatching changes anything else: the background, the button
        /// visibility, the count cap, the last remembered size and the face-matching area. Other
        /// modes leave the visuals and the count cap untouched.
        /// </summary>
        public void SetModeVisual(NotificationMode notificationMode)
        {
            _mode = notificationMode;

            if (notificationMode == NotificationMode.FaceMatching)
            {
                BackgroundColor = new SolidColorBrush(Color.FromRgb(240, 100, 97)); //Calbevia濃い赤色

                LiveBtnVisibility = Visibility.Collapsed;
                PlayBtnVisibility = Visibility.Visible;

                _maxCount = MAX_ALARM_COUNT;
                _maxCountString = DIS_ALARM_COUNT;

                this.Height = this._lastFMHeight;
                this.Width = this._lastFMWidth;

                this.FaceMatchingArea.Visibility = Visibility.Visible;
            }
        }

        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            return false;
        }
    }
}
