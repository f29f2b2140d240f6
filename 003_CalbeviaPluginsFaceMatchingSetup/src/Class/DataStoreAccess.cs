/*
 * Keeps all settings in one StoredSettings object. Load replaces that object from the per-user XML
 * file, or with a new empty one when no file exists, and Save writes it back with
 * DataContractSerializer. The four properties read through the object. Because Load swaps the
 * whole object, references taken from the properties before a Load still point at the old
 * settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Class
{
    /// <summary>
    /// The settings of the settings window: connections, general settings, users and licences,
    /// kept together in one XML file in the user's application-data folder.
    /// </summary>
    public static class DataStoreAccess
    {
        /// <summary>
        /// DataContractSerializer does not run these initializers when reading, so a section absent
        /// from the file comes back null.
        /// </summary>
        [DataContract]
        private class StoredSettings
        {
            [DataMember] public ConnectionSetting Connection = new ConnectionSetting();
            [DataMember] public GeneralSetting General = new GeneralSetting();
            [DataMember] public UserSetting User = new UserSetting();
            [DataMember] public LicenseSetting License = new LicenseSetting();
        }

        private static StoredSettings _settings = new StoredSettings();

        public static ConnectionSetting ConnectionSettings { get { return _settings.Connection; } }

        public static GeneralSetting GeneralSettings { get { return _settings.General; } }

        public static UserSetting UserSettings { get { return _settings.User; } }

        public static LicenseSetting LicenseSettings { get { return _settings.License; } }

        private static string FileName
        {
            get
            {
                // The file sits under the user's roaming application data, so each Windows user
                // has separate settings.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Calbevia", "FaceMatching", "SetupWindow.xml");
            }
        }

        /// <summary>
        /// Reads the file; with no file every setting starts empty.
        /// </summary>
        public static void Load()
        {
            if (!File.Exists(FileName))
            {
                _settings = new StoredSettings();
                return;
            }
            using (FileStream stream = File.OpenRead(FileName))
            {
                // If reading fails, the exception escapes before the assignment, so the settings
                // held before stay in use.
                _settings = (StoredSettings)new DataContractSerializer(typeof(StoredSettings)).ReadObject(stream);
            }
        }

        public static void Save()
        {
            // Creates the folder on the first save; an existing folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            // File.Create replaces any earlier file completely.
            using (FileStream stream = File.Create(FileName))
            {
                new DataContractSerializer(typeof(StoredSettings)).WriteObject(stream, _settings);
            }
        }
    }

    [DataContract]
    public class ConnectionSetting
    {
        /// <summary>
        /// The serializer still fills private setters on load; the initializer only gives a new
        /// object its empty list.
        /// </summary>
        [DataMember] public List<FaceServerInfo> FaceServers { get; private set; } = new List<FaceServerInfo>();
    }

    [DataContract]
    public class GeneralSetting
    {
        [DataMember] public List<CategoryInfo> Categories { get; private set; } = new List<CategoryInfo>();
        [DataMember] public bool Similarity { get; set; }
        [DataMember] public bool GetLatestAlarm { get; set; }
        [DataMember] public bool StatisticalReport { get; set; }
        [DataMember] public bool ComfirmAlarmDel { get; set; }
        [DataMember] public bool DispFaceFrame { get; set; }
        [DataMember] public int InitialScreen { get; set; }
        [DataMember] public int DateFormat { get; set; }
        [DataMember] public int TimeFormat { get; set; }
    }

    [DataContract]
    public class UserSetting
    {
        [DataMember] public List<UserLevelInfo> UserLevels { get; private set; } = new List<UserLevelInfo>();
        [DataMember] public List<UserInfo> Users { get; private set; } = new List<UserInfo>();
    }

    [DataContract]
    public class LicenseSetting
    {
        [DataMember] public List<LicenseInfo> Licenses { get; private set; } = new List<LicenseInfo>();
    }
}
