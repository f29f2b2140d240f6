namespace Calbevia.Plugins.FaceMatching.SetupWindow.Properties {
    /// <summary>
    ///   Class for strong typecasting resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }
        
        public static string CategoriesColor {
            get {
                return ResourceManager.GetString("CategoriesColor", resourceCulture);
            }
        }
        
        public static string CategoriesName {
            get {
                return ResourceManager.GetString("CategoriesName", resourceCulture);
            }
        }
        
        public static string CategoryWindowTitleAdd {
            get {
                return ResourceManager.GetString("CategoryWindowTitleAdd", resourceCulture);
            }
        }
        
        public static string CategoryWindowTitleEdit {
            get {
                return ResourceManager.GetString("CategoryWindowTitleEdit", resourceCulture);
            }
        }
        
        public static string COM_MSG_TEXT_FACESERVER_COLLISION {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_FACESERVER_COLLISION", resourceCulture);
            }
        }
        
        public static string COM_MSG_TEXT_FACESERVER_COLLISION_AMODE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_FACESERVER_COLLISION_AMODE", resourceCulture);
            }
        }
        
        public static string COM_MSG_TEXT_FACESERVER_COLLISION_BMODE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_FACESERVER_COLLISION_BMODE", resourceCulture);
            }
        }
        
        public static string ConnectionTestNG {
            get {
                return ResourceManager.GetString("ConnectionTestNG", resourceCulture);
            }
        }
        
        public static string ConnectionTestNG_AuthenticationError {
            get {
                return ResourceManager.GetString("ConnectionTestNG_AuthenticationError", resourceCulture);
            }
        }
        
        public static string ConnectionTestOK {
            get {
                return ResourceManager.GetString("ConnectionTestOK", resourceCulture);
            }
        }
        
        public static string ConnectionTestProcessing {
            get {
                return ResourceManager.GetString("ConnectionTestProcessing", resourceCulture);
            }
        }
        
        public static string DateFormatDDMmmYYYY {
            get {
                return ResourceManager.GetString("DateFormatDDMmmYYYY", resourceCulture);
            }
        }
        
        public static string DateFormatDDMMYYYY {
            get {
                return ResourceManager.GetString("DateFormatDDMMYYYY", resourceCulture);
            }
        }
        
        public static string DateFormatMMDDYYYY {
            get {
                return ResourceManager.GetString("DateFormatMMDDYYYY", resourceCulture);
            }
        }
        
        public static string DateFormatMmmDDYYYY {
            get {
                return ResourceManager.GetString("DateFormatMmmDDYYYY", resourceCulture);
            }
        }
        
        public static string DateFormatYYYYMMDD {
            get {
                return ResourceManager.GetString("DateFormatYYYYMMDD", resourceCulture);
            }
        }
        
        public static string EditAdd {
            get {
                return ResourceManager.GetString("EditAdd", resourceCulture);
            }
        }
        
        public static string EditApply {
            get {
                return ResourceManager.GetString("EditApply", resourceCulture);
            }
        }
        
        public static string EditCancel {
            get {
                return ResourceManager.GetString("EditCancel", resourceCulture);
            }
        }
        
        public static string EditClose {
            get {
                return ResourceManager.GetString("EditClose", resourceCulture);
            }
        }
        
        public static string EditSave {
            get {
                return ResourceManager.GetString("EditSave", resourceCulture);
            }
        }
        
        public static string EncryptionTestNG {
            get {
                return ResourceManager.GetString("EncryptionTestNG", resourceCulture);
            }
        }
        
        public static string EncryptionTestOK {
            get {
                return ResourceManager.GetString("EncryptionTestOK", resourceCulture);
            }
        }
        
        public static string EncryptionTestProcessing {
            get {
                return ResourceManager.GetString("EncryptionTestProcessing", resourceCulture);
            }
        }
        
        public static string ErrorAlreadyASF950Registered {
            get {
                return ResourceManager.GetString("ErrorAlreadyASF950Registered", resourceCulture);
            }
        }
        
        public static string ErrorInputEncryptionKey {
            get {
                return ResourceManager.GetString("ErrorInputEncryptionKey", resourceCulture);
            }
        }
        
        public static string ErrorRegistrationKeyDuplicated {
            get {
                return ResourceManager.GetString("ErrorRegistrationKeyDuplicated", resourceCulture);
            }
        }
        
        public static string ErrorRegistrationKeyIncorrect {
            get {
                return ResourceManager.GetString("ErrorRegistrationKeyIncorrect", resourceCulture);
            }
        }
        
        public static string FaceFrameOnTheAlarmFaceImage {
            get {
                return ResourceManager.GetString("FaceFrameOnTheAlarmFaceImage", resourceCulture);
            }
        }
        
        public static string GeneralSettingComfirmAlarmDel {
            get {
                return ResourceManager.GetString("GeneralSettingComfirmAlarmDel", resourceCulture);
            }
        }
        
        public static string GeneralSettingDateFormat {
            get {
                return ResourceManager.GetString("GeneralSettingDateFormat", resourceCulture);
            }
        }
        
        public static string GeneralSettingInitialScreen {
            get {
                return ResourceManager.GetString("GeneralSettingInitialScreen", resourceCulture);
            }
        }
        
        public static string GeneralSettingLatestAlaram {
            get {
                return ResourceManager.GetString("GeneralSettingLatestAlaram", resourceCulture);
            }
        }
        
        public static string GeneralSettingSetup {
            get {
                return ResourceManager.GetString("GeneralSettingSetup", resourceCulture);
            }
        }
        
        public static string GeneralSettingSimilarity {
            get {
                return ResourceManager.GetString("GeneralSettingSimilarity", resourceCulture);
            }
        }
        
        public static string GeneralSettingStatisticalReport {
            get {
                return ResourceManager.GetString("GeneralSettingStatisticalReport", resourceCulture);
            }
        }
        
        public static string ItemAddNew {
            get {
                return ResourceManager.GetString("ItemAddNew", resourceCulture);
            }
        }
        
        public static string ItemDown {
            get {
                return ResourceManager.GetString("ItemDown", resourceCulture);
            }
        }
        
        public static string ItemProperties {
            get {
                return ResourceManager.GetString("ItemProperties", resourceCulture);
            }
        }
        
        public static string ItemRemove {
            get {
                return ResourceManager.GetString("ItemRemove", resourceCulture);
            }
        }
        
        public static string ItemUp {
            get {
                return ResourceManager.GetString("ItemUp", resourceCulture);
            }
        }
        
        public static string LicenseRegistActivationKey {
            get {
                return ResourceManager.GetString("LicenseRegistActivationKey", resourceCulture);
            }
        }
        
        public static string LicenseRegistButtonAdd {
            get {
                return ResourceManager.GetString("LicenseRegistButtonAdd", resourceCulture);
            }
        }
        
        public static string LicenseRegistButtonProperties {
            get {
                return ResourceManager.GetString("LicenseRegistButtonProperties", resourceCulture);
            }
        }
        
        public static string LicenseRegistButtonRemove {
            get {
                return ResourceManager.GetString("LicenseRegistButtonRemove", resourceCulture);
            }
        }
        
        public static string LicenseRegistEntryInfo {
            get {
                return ResourceManager.GetString("LicenseRegistEntryInfo", resourceCulture);
            }
        }
        
        public static string LicenseRegistKey {
            get {
                return ResourceManager.GetString("LicenseRegistKey", resourceCulture);
            }
        }
        
        public static string LicenseRegistLicenseRegistration {
            get {
                return ResourceManager.GetString("LicenseRegistLicenseRegistration", resourceCulture);
            }
        }
        
        public static string LicenseRegistModel {
            get {
                return ResourceManager.GetString("LicenseRegistModel", resourceCulture);
            }
        }
        
        public static string LicenseRegistMPRID {
            get {
                return ResourceManager.GetString("LicenseRegistMPRID", resourceCulture);
            }
        }
        
        public static string LicenseRegistReferActivationKeyCard {
            get {
                return ResourceManager.GetString("LicenseRegistReferActivationKeyCard", resourceCulture);
            }
        }
        
        public static string LicenseRegistRegistrationID {
            get {
                return ResourceManager.GetString("LicenseRegistRegistrationID", resourceCulture);
            }
        }
        
        public static string LicenseRegistStatus {
            get {
                return ResourceManager.GetString("LicenseRegistStatus", resourceCulture);
            }
        }
        
        public static string LicenseRegistStatusRegistered {
            get {
                return ResourceManager.GetString("LicenseRegistStatusRegistered", resourceCulture);
            }
        }
        
        public static string LicenseRegistType {
            get {
                return ResourceManager.GetString("LicenseRegistType", resourceCulture);
            }
        }
        
        public static string LicenseTypeDemo {
            get {
                return ResourceManager.GetString("LicenseTypeDemo", resourceCulture);
            }
        }
        
        public static string LicenseTypeRetail {
            get {
                return ResourceManager.GetString("LicenseTypeRetail", resourceCulture);
            }
        }
        
        public static string LicenseWindowTitleAdd {
            get {
                return ResourceManager.GetString("LicenseWindowTitleAdd", resourceCulture);
            }
        }
        
        public static string LicenseWindowTitleEdit {
            get {
                return ResourceManager.GetString("LicenseWindowTitleEdit", resourceCulture);
            }
        }
        
        public static string MessageReStartPluginAfterSettingSave {
            get {
                return ResourceManager.GetString("MessageReStartPluginAfterSettingSave", resourceCulture);
            }
        }
        
        public static string MessageWindowTitle {
            get {
                return ResourceManager.GetString("MessageWindowTitle", resourceCulture);
            }
        }
        
        public static string MsgDeleteServer {
            get {
                return ResourceManager.GetString("MsgDeleteServer", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string ON {
            get {
                return ResourceManager.GetString("ON", resourceCulture);
            }
        }
        
        public static string SelectColor {
            get {
                return ResourceManager.GetString("SelectColor", resourceCulture);
            }
        }
        
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        public static string SERVER_COMMUNICATION_ERROR {
            get {
                return ResourceManager.GetString("SERVER_COMMUNICATION_ERROR", resourceCulture);
            }
        }
        
        public static string ServerEncryptionKey {
            get {
                return ResourceManager.GetString("ServerEncryptionKey", resourceCulture);
            }
        }
        
        public static string ServerIP {
            get {
                return ResourceManager.GetString("ServerIP", resourceCulture);
            }
        }
        
        public static string ServerModel {
            get {
                return ResourceManager.GetString("ServerModel", resourceCulture);
            }
        }
        
        public static string ServerModelVersion {
            get {
                return ResourceManager.GetString("ServerModelVersion", resourceCulture);
            }
        }
        
        public static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        public static string ServerOpeMode {
            get {
                return ResourceManager.GetString("ServerOpeMode", resourceCulture);
            }
        }
        
        public static string ServerOpeMode_BlackList {
            get {
                return ResourceManager.GetString("ServerOpeMode_BlackList", resourceCulture);
            }
        }
        
        public static string ServerOpeMode_UnRegistered {
            get {
                return ResourceManager.GetString("ServerOpeMode_UnRegistered", resourceCulture);
            }
        }
        
        public static string ServerPort {
            get {
                return ResourceManager.GetString("ServerPort", resourceCulture);
            }
        }
        
        public static string ServerStatus {
            get {
                return ResourceManager.GetString("ServerStatus", resourceCulture);
            }
        }
        
        public static string ServerTestButton {
            get {
                return ResourceManager.GetString("ServerTestButton", resourceCulture);
            }
        }
        
        public static string ServerVersion {
            get {
                return ResourceManager.GetString("ServerVersion", resourceCulture);
            }
        }
        
        public static string ServerWindowTitleAdd {
            get {
                return ResourceManager.GetString("ServerWindowTitleAdd", resourceCulture);
            }
        }
        
        public static string ServerWindowTitleEdit {
            get {
                return ResourceManager.GetString("ServerWindowTitleEdit", resourceCulture);
            }
        }
        
        public static string SettingTitle {
            get {
                return ResourceManager.GetString("SettingTitle", resourceCulture);
            }
        }
        
        public static string TabAlarm {
            get {
                return ResourceManager.GetString("TabAlarm", resourceCulture);
            }
        }
        
        public static string TabAlarmSearch {
            get {
                return ResourceManager.GetString("TabAlarmSearch", resourceCulture);
            }
        }
        
        public static string TabConnections {
            get {
                return ResourceManager.GetString("TabConnections", resourceCulture);
            }
        }
        
        public static string TabFaceSearch {
            get {
                return ResourceManager.GetString("TabFaceSearch", resourceCulture);
            }
        }
        
        public static string TabGeneral {
            get {
                return ResourceManager.GetString("TabGeneral", resourceCulture);
            }
        }
        
        public static string TabLicenseRegistration {
            get {
                return ResourceManager.GetString("TabLicenseRegistration", resourceCulture);
            }
        }
        
        public static string TabPeopleSearch {
            get {
                return ResourceManager.GetString("TabPeopleSearch", resourceCulture);
            }
        }
        
        public static string TabStatisticalReport {
            get {
                return ResourceManager.GetString("TabStatisticalReport", resourceCulture);
            }
        }
        
        public static string TabUserManagement {
            get {
                return ResourceManager.GetString("TabUserManagement", resourceCulture);
            }
        }
        
        public static string TimeFormat12H {
            get {
                return ResourceManager.GetString("TimeFormat12H", resourceCulture);
            }
        }
        
        public static string TimeFormat24H {
            get {
                return ResourceManager.GetString("TimeFormat24H", resourceCulture);
            }
        }
        
        public static string UserManagementFuncAreaRegist {
            get {
                return ResourceManager.GetString("UserManagementFuncAreaRegist", resourceCulture);
            }
        }
        
        public static string UserManagementFuncDeleteAlarm {
            get {
                return ResourceManager.GetString("UserManagementFuncDeleteAlarm", resourceCulture);
            }
        }
        
        public static string UserManagementFuncDispSearchResult {
            get {
                return ResourceManager.GetString("UserManagementFuncDispSearchResult", resourceCulture);
            }
        }
        
        public static string UserManagementFuncFaceRegist {
            get {
                return ResourceManager.GetString("UserManagementFuncFaceRegist", resourceCulture);
            }
        }
        
        public static string UserManagementFuncOutputAlarmList {
            get {
                return ResourceManager.GetString("UserManagementFuncOutputAlarmList", resourceCulture);
            }
        }
        
        public static string UserManagementFuncOutputPeopleResult {
            get {
                return ResourceManager.GetString("UserManagementFuncOutputPeopleResult", resourceCulture);
            }
        }
        
        public static string UserManagementFuncPeopleSearch {
            get {
                return ResourceManager.GetString("UserManagementFuncPeopleSearch", resourceCulture);
            }
        }
        
        public static string UserManagementFuncRTAlarm {
            get {
                return ResourceManager.GetString("UserManagementFuncRTAlarm", resourceCulture);
            }
        }
        
        public static string UserManagementFunction {
            get {
                return ResourceManager.GetString("UserManagementFunction", resourceCulture);
            }
        }
        
        public static string UserManagementIsAdmin {
            get {
                return ResourceManager.GetString("UserManagementIsAdmin", resourceCulture);
            }
        }
        
        public static string UserManagementLevel {
            get {
                return ResourceManager.GetString("UserManagementLevel", resourceCulture);
            }
        }
        
        public static string UserManagementLevel0 {
            get {
                return ResourceManager.GetString("UserManagementLevel0", resourceCulture);
            }
        }
        
        public static string UserManagementLevel1 {
            get {
                return ResourceManager.GetString("UserManagementLevel1", resourceCulture);
            }
        }
        
        public static string UserManagementLevel2 {
            get {
                return ResourceManager.GetString("UserManagementLevel2", resourceCulture);
            }
        }
        
        public static string UserManagementLevel3 {
            get {
                return ResourceManager.GetString("UserManagementLevel3", resourceCulture);
            }
        }
        
        public static string UserManagementLevel4 {
            get {
                return ResourceManager.GetString("UserManagementLevel4", resourceCulture);
            }
        }
        
        public static string UserManagementLevel5 {
            get {
                return ResourceManager.GetString("UserManagementLevel5", resourceCulture);
            }
        }
        
        public static string UserManagementUserLevel {
            get {
                return ResourceManager.GetString("UserManagementUserLevel", resourceCulture);
            }
        }
        
        public static string UserManagementUserLevelSetup {
            get {
                return ResourceManager.GetString("UserManagementUserLevelSetup", resourceCulture);
            }
        }
        
        public static string UserManagementUserName {
            get {
                return ResourceManager.GetString("UserManagementUserName", resourceCulture);
            }
        }
        
        public static string UserManagementUserSetup {
            get {
                return ResourceManager.GetString("UserManagementUserSetup", resourceCulture);
            }
        }
        
        public static string WindowTitle {
            get {
                return ResourceManager.GetString("WindowTitle", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
