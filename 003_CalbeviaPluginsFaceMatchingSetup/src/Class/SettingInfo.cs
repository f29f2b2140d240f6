/*
 * Serializable setting records for the setup window's pages: face servers, alarm categories,
 * users, per-function level permissions and licences. Each class is a [DataContract], so a
 * DataContractSerializer writes only its [DataMember] members, private ones included. Properties
 * with private setters are fixed by the constructor, while those with public setters can be
 * changed on an existing record. CategoryInfo keeps its colour as a plain ARGB integer for
 * serialization and rebuilds the Color when it is read back.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Class
{
    /// <summary>
    /// A face server on the Connections page: its address, and the model, version and operation
    /// mode it reported.
    /// </summary>
    [DataContract]
    public class FaceServerInfo
    {
        /// <summary>
        /// Sets every property except OpeModeStr, which stays null until it is assigned.
        /// </summary>
        public FaceServerInfo(string name, string ipAddr, string port, string model, string version, string encryptionKey, string asfVersion, string operationMode)
        {
            Name = name;
            IPAddr = ipAddr;
            Port = port;
            Model = model;
            Version = version;
            EncryptionKey = encryptionKey;
            ASFVersion = asfVersion;
            OperationMode = operationMode;
        }

        [DataMember] public string Name { get; private set; }
        [DataMember] public string IPAddr { get; private set; }
        [DataMember] public string Port { get; private set; }
        /// <summary>
        /// Model, Version, ASFVersion and OperationMode can be rewritten after construction, while
        /// name, address, port and key cannot.
        /// </summary>
        [DataMember] public string Model { get; set; }
        [DataMember] public string Version { get; set; }
        [DataMember] public string EncryptionKey { get; private set; }
        [DataMember] public string ASFVersion { get; set; }
        [DataMember] public string OperationMode { get; set; }
        [DataMember] public string OpeModeStr { get; set; }
    }

    /// <summary>
    /// An alarm category: its name and colour.
    /// </summary>
    [DataContract]
    public class CategoryInfo
    {
        public CategoryInfo(string name, Color color)
        {
            CategoryName = name;
            CategoryColor = color;
        }

        [DataMember] public string CategoryName { get; private set; }

        /// <summary>
        /// This property is not serialized itself; it travels through CategoryColorArgb below.
        /// </summary>
        public Color CategoryColor { get; private set; }

        [DataMember]
        private int CategoryColorArgb
        {
            // ToArgb packs alpha, red, green and blue into one int, so opaque red is 0xFFFF0000
            // and is stored as -65536. FromArgb gives back the same components, though a named
            // colour comes back unnamed.
            get { return CategoryColor.ToArgb(); }
            set { CategoryColor = Color.FromArgb(value); }
        }
    }

    /// <summary>
    /// A user and the operation level given to it.
    /// </summary>
    [DataContract]
    public class UserInfo
    {
        public UserInfo(long id, string name, UserManageLevels level)
        {
            UserID = id;
            UserName = name;
            Level = level;
        }

        [DataMember] public long UserID { get; private set; }
        [DataMember] public string UserName { get; private set; }
        /// <summary>
        /// Only the level can change after construction.
        /// </summary>
        [DataMember] public UserManageLevels Level { get; set; }
    }

    /// <summary>
    /// Which operation levels may use a function.
    /// </summary>
    [DataContract]
    public class UserLevelInfo
    {
        /// <summary>
        /// Level0 to Level5 line up with the six UserManageLevels values Level0 to Level5.
        /// </summary>
        public UserLevelInfo(UserManageFunctions function, bool level0, bool level1, bool level2, bool level3, bool level4, bool level5)
        {
            Function = function;
            Level0 = level0;
            Level1 = level1;
            Level2 = level2;
            Level3 = level3;
            Level4 = level4;
            Level5 = level5;
        }

        [DataMember] public UserManageFunctions Function { get; private set; }
        [DataMember] public bool Level0 { get; private set; }
        [DataMember] public bool Level1 { get; private set; }
        [DataMember] public bool Level2 { get; private set; }
        [DataMember] public bool Level3 { get; private set; }
        [DataMember] public bool Level4 { get; private set; }
        [DataMember] public bool Level5 { get; private set; }
    }

    /// <summary>
    /// A registered licence: its registration number, encrypted with CryptgraphyAES256, and its
    /// model.
    /// </summary>
    [DataContract]
    public class LicenseInfo
    {
        public LicenseInfo(string encryptedRegNo, string model)
        {
            // The value is stored as given and nothing here encrypts it, so the caller passes the
            // already encrypted number.
            RegNo = encryptedRegNo;
            Model = model;
        }

        [DataMember] public string RegNo { get; private set; }
        [DataMember] public string Model { get; private set; }
    }
}
