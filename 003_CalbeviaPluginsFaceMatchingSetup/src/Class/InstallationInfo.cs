/*
 * Plain value types that carry installation and registration-key data, plus two uint enums that
 * number user-management functions and levels; none of them contains methods.
 */
using System;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Class
{
    public struct InstallationInfo
    {
        public string EncryptedVersion;
        public string ProductCategory;
        public string ModelCode;
        public int DestinationsCode;
    }

    public struct RegistKeyInfoMain
    {
        public string RegistKey;
        public string RegistrationNo;
        public string ProductNo;
        public int Category;
        public int SoftCategory;
        public int Destinations;
        public DateTime RegistrationDate;
        /// <summary>
        /// LicenceKeyManage treats the value 1 as registered when it picks the registered main
        /// entry; the default 0 counts as not registered.
        /// </summary>
        public int RegistrationExistence;
    }

    public struct RegistKeyInfoOption
    {
        public string RegistKey;
        public string RegistrationNo;
        public string ProductNo;
        public int Category;
        public int Function;
        public DateTime RegistrationDate;
        public int RegistrationExistence;
    }

    /// <summary>
    /// for RegistKeyList
    /// </summary>
    public struct RegistKeyListInfo
    {
        public string RegistKey;
        public string ProductNo;
        /// <summary>
        /// Category and State are strings here, whereas the other key structs keep Category as an
        /// int.
        /// </summary>
        public string Category;
        public string State;
        public int RegistrationExistence;
        public DateTime RegistrationDate;
    }

    /// <summary>
    /// Values are explicit and run from 0 to 8 with no gaps, so stored numbers stay the same if
    /// members are reordered in source.
    /// </summary>
    public enum UserManageFunctions : uint
    {
        FaceRegistration = 0,
        DiplayAlarmDisplayFaceSearchResult = 1,
        DeleteFaceAlarm = 2,
        DispFaceFrame = 3,
        OutputFaceAlarmSearchList = 4,
        PeopleSearch = 5,
        OutputPeopleSearchResults = 6,
        Alarm = 7,
        AreaRegistration = 8,
    }

    public enum UserManageLevels : uint
    {
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
    }
}
