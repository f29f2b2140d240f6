namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties {
    /// <summary>
    ///   Strongly typed access to the face matching library's strings.
    /// </summary>
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static string COM_MSG_CAPTION_INPUTERR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_INPUTERR");
            }
        }
        
        public static string STR_01_045 {
            get {
                return ResourceManager.GetString("STR_01_045");
            }
        }
        
        public static string STR_SRV_PARAM_SAVED {
            get {
                return ResourceManager.GetString("STR_SRV_PARAM_SAVED");
            }
        }
    }
}
