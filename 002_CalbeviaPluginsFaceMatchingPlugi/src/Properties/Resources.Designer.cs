namespace Calbevia.Plugins.FaceMatching.PluginBase.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calbevia.Plugins.FaceMatching.PluginBase.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ALARMTYPE_FACEALARM {
            get {
                return ResourceManager.GetString("ALARMTYPE_FACEALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   顔照合アラーム のローカライズされた文字列を検索します。
        /// </summary>
        public static string ALARMTYPE_FACEMATCH {
            get {
                return ResourceManager.GetString("ALARMTYPE_FACEMATCH", resourceCulture);
            }
        }
        
        public static string CameraContextMenuItem {
            get {
                return ResourceManager.GetString("CameraContextMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示できません　理由:再生プレーヤウィンドウが未起動のため のローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrMsgPlayWindowNotDisplayed {
            get {
                return ResourceManager.GetString("ErrMsgPlayWindowNotDisplayed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Calbevia.Plugins.FaceMatching.PluginBase.Properties.Resources.resources に格納された hand_move に類似した型 System.Byte[] のローカライズされたリソースを検索します。
        /// </summary>
        public static byte[] hand_move {
            get {
                object obj = ResourceManager.GetObject("hand_move", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   (ビットマップ) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static global::System.Drawing.Bitmap Icon {
            get {
                object obj = ResourceManager.GetObject("Icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   登録した顔を検索 のローカライズされた文字列を検索します。
        /// </summary>
        public static string MenuItem {
            get {
                return ResourceManager.GetString("MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///    カレントユーザー情報がありません のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageNoCurrentUerInfo {
            get {
                return ResourceManager.GetString("MessageNoCurrentUerInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザードキュメントに表示する権限がありません のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageNoDisplayableTabs {
            get {
                return ResourceManager.GetString("MessageNoDisplayableTabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ⏳LicenceCodeが未入力です のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageNoLicense {
            get {
                return ResourceManager.GetString("MessageNoLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザドキュメント のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageWindowTitle {
            get {
                return ResourceManager.GetString("MessageWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTFICATION_NAME {
            get {
                return ResourceManager.GetString("NOTFICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTFICATION_REMARKS {
            get {
                return ResourceManager.GetString("NOTFICATION_REMARKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   顔照合アラーム受信状況　のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTIFICATION_WINDOW_0001 {
            get {
                return ResourceManager.GetString("NOTIFICATION_WINDOW_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   顔照合アラーム受信時の相関ウィンドウ　のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTIFICATION_WINDOW_0002 {
            get {
                return ResourceManager.GetString("NOTIFICATION_WINDOW_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Calbeviaプレーヤでアラーム 直近ウィンドウ　のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTIFICATION_WINDOW_0003 {
            get {
                return ResourceManager.GetString("NOTIFICATION_WINDOW_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザードキュメント のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTIFICATION_WINDOW_0004 {
            get {
                return ResourceManager.GetString("NOTIFICATION_WINDOW_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Calbevia機器メンテナンス のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOTIFICATION_WINDOW_0005 {
            get {
                return ResourceManager.GetString("NOTIFICATION_WINDOW_0005", resourceCulture);
            }
        }
        
        /// <summary>
        /// (ビットマップ) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static global::System.Drawing.Bitmap PassMaskOff {
            get {
                object obj = ResourceManager.GetObject("PassMaskOff", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   顔照合一覧 のローカライズされた文字列を検索します。
        /// </summary>
        public static string PlayerMenuItemRegisterFace {
            get {
                return ResourceManager.GetString("PlayerMenuItemRegisterFace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   顔検索 のローカライズされた文字列を検索します。
        /// </summary>
        public static string PlayerMenuItemSetFaceSearch12 {
            get {
                return ResourceManager.GetString("PlayerMenuItemSetFaceSearch12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   顔照合データを作成する のローカライズされた文字列を検索します。
        /// </summary>
        public static string PluginTitle {
            get {
                return ResourceManager.GetString("PluginTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ同期 のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_CONFIG_CATEGORY_INFO_SYNCBUTTON {
            get {
                return ResourceManager.GetString("STR_CONFIG_CATEGORY_INFO_SYNCBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同期したカメラで記録されたメタデータに登録してある人物の顔画像を照合して、特定対象の映像を検出し、リストアップします のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_CONFIG_CATEGORY_INFO_TITLE {
            get {
                return ResourceManager.GetString("STR_CONFIG_CATEGORY_INFO_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   早送りボタン のローカライズされた文字列を検索します。
        /// </summary>
        public static string TooltipFastForwardButton {
            get {
                return ResourceManager.GetString("TooltipFastForwardButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一時停止ボタン のローカライズされた文字列を検索します。
        /// </summary>
        public static string TooltipPauseButton {
            get {
                return ResourceManager.GetString("TooltipPauseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再生ボタン のローカライズされた文字列を検索します。
        /// </summary>
        public static string TooltipPlayButton {
            get {
                return ResourceManager.GetString("TooltipPlayButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   巻戻しボタン のローカライズされた文字列を検索します。
        /// </summary>
        public static string TooltipRewindButton {
            get {
                return ResourceManager.GetString("TooltipRewindButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1コマ戻るボタン のローカライズされた文字列を検索します。
        /// </summary>
        public static string TooltipStepBackButton {
            get {
                return ResourceManager.GetString("TooltipStepBackButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1コマ進むボタン のローカライズされた文字列を検索します。
        /// </summary>
        public static string TooltipStepForwardButton {
            get {
                return ResourceManager.GetString("TooltipStepForwardButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザドキュメント のローカライズされた文字列を検索します。
        /// </summary>
        public static string WorkspaceTitle {
            get {
                return ResourceManager.GetString("WorkspaceTitle", resourceCulture);
            }
        }
    }
}
