/*
 * Validates and converts registration keys and builds a machine-bound identifier, exposed through
 * a lazily created shared Instance. GetCheckRegistKeyInfo checks a 16-digit decimal key with
 * digit-sum parity and turns it into a 12-hex-digit registration number. Interleaved positions of
 * that number give a model code, a sequence code and a four-character MAC code, and
 * GetRegistKeyFromRegistrationNo performs the reverse conversion. CreateMPRIDInfo must run before
 * CheckRegistKeyIntegrity, which compares the MAC code with the stored identifier and then looks
 * the model code up. Separately, a pair of methods DES-encrypts text to Base64 and decrypts raw
 * bytes.
 */
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Class
{
    public class LicenceKeyManage
    {
        /// <summary>
        /// Model codes are compared as integers parsed from four hex characters taken out of a
        /// registration number, so the code "0421" matches the first member.
        /// </summary>
        public enum RetailModelCodeGlobal { WV_ASE231 = 0x0421, WV_ASE231W = 0x0422 };
        public enum SoftCategory { None = 0, Calrivex = 1, Asc970 = 2 };
        public enum Category { None = 0, Retail = 1, Demo = 2 };
        public enum Destinations { None = -1, Japan = 0, America = 1, Europe = 2, China = 3, Lack = 4, Particular = 5, Global = 6 };
        public enum OptionFunction { None = 0, FireAlarm = 1, FaceMatching = 2, FisheyeCam = 3, FourMonitor = 4, VisibleEnhance = 5, CropAnd4Monitor = 6 }
        public enum ReloadMethod { Add = 0, Reload = 1 }
        public enum RegistSetting { MainRetail = 0, MainDemo = 1, OptionRetail = 2, OptionDemo = 3, OptionNum = 4, StartDate = 5, SetupKey = 6 }
        public enum RegistrationExistence { None = 0, Registed = 1 }

        /// <summary>
        /// Backing field of Instance; it is created on first access and then shared, so the key
        /// lists and MPRID state persist across callers.
        /// </summary>
        private static LicenceKeyManage instance;
        private string _SoftwarePass = string.Empty;

        private InstallationInfo _instrallationInfo;

        private List<RegistKeyInfoMain> _lRegistKeyInfoMain = new List<RegistKeyInfoMain>();
        private List<RegistKeyInfoOption> _lRegistKeyInfoOption = new List<RegistKeyInfoOption>();

        private DateTime _startDate;
        /// <summary>
        /// Sixteen-character identifier written by CreateMPRIDInfo; CheckRegistKeyIntegrity fails
        /// while it is null, empty or any other length.
        /// </summary>
        private string _strMPRIDInfo;
        private bool _registryAccessReady;

        public InstallationInfo InstallationInfo
        {
            get { return _instrallationInfo; }
            set { _instrallationInfo = value; }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public string MPRIDInfo
        {
            get { return _strMPRIDInfo; }
            set { _strMPRIDInfo = value; }
        }

        public List<RegistKeyInfoMain> RegistKeyInfoMain
        {
            get { return _lRegistKeyInfoMain; }
            set { _lRegistKeyInfoMain = value; }
        }

        /// <summary>
        /// Returns the first main key whose RegistrationExistence equals Registed (1). When there
        /// is none, a default struct comes back with null strings, zero codes and
        /// DateTime.MinValue, so a null RegistKey signals absence.
        /// </summary>
        public RegistKeyInfoMain RegistKeyInfoMainRegisted
        {
            get
            {
                foreach (RegistKeyInfoMain rkim in _lRegistKeyInfoMain)
                {
                    if (rkim.RegistrationExistence == (int)RegistrationExistence.Registed)
                    {
                        return rkim;
                    }
                }
                return new RegistKeyInfoMain();
            }
        }

        public List<RegistKeyInfoOption> RegistKeyInfoOption
        {
            get { return _lRegistKeyInfoOption; }
            set { _lRegistKeyInfoOption = value; }
        }

        public bool RegistryAccessReady { get { return _registryAccessReady; } }
        /// <summary>
        /// Lazy singleton: the instance is created the first time this getter is read.
        /// </summary>
        public static LicenceKeyManage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LicenceKeyManage();
                }
                return instance;
            }
        }

        /// <summary>
        /// DES-encrypts the UTF-8 bytes of str and returns Base64. The same array serves as both
        /// key and IV, so it must be 8 bytes as DES requires, or the assignment throws. To reverse
        /// it, decode the Base64 to bytes and pass them to DecryptText.
        /// </summary>
        public string EncryptText(string str, byte[] Key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Key;
            des.IV = Key;
            byte[] bytIn = Encoding.UTF8.GetBytes(str);

            ICryptoTransform desencrypt = des.CreateEncryptor();
            byte[] bEncKey = desencrypt.TransformFinalBlock(bytIn, 0, bytIn.Length);
            desencrypt.Dispose();

            string encryptBase64Key = Convert.ToBase64String(bEncKey);

            return encryptBase64Key;

        }


        /// <summary>
        /// Reverses EncryptText with the same 8-byte key-and-IV array. It takes raw cipher bytes,
        /// not the Base64 string, and throws if the bytes or padding do not fit the key.
        /// </summary>
        public string DecryptText(byte[] bcrypt, byte[] Key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Key;
            des.IV = Key;
            // Decryption
            // Passes : Encrypted Byte Array
            // Returns : Unencrypted String
            ICryptoTransform desdecrypt = des.CreateDecryptor();
            byte[] bDncKey = desdecrypt.TransformFinalBlock(bcrypt, 0, bcrypt.Length);
            desdecrypt.Dispose();

            // Returns the unencrypted Byte Array as a string
            return Encoding.UTF8.GetString(bDncKey);

        }


        /// <summary>
        /// Checks a 16-character key and decodes it into a 12-hex-digit registration number, then
        /// fills the model, sequence and MAC outputs from it. Returns false for a wrong length,
        /// out-of-range check digits, non-digit characters or any exception. Once RegistrationNo
        /// exists it always has 12 characters, so all three extractions succeed.
        /// </summary>
        public bool GetCheckRegistKeyInfo(string strRegistKey,
            ref string RegistrationNo,
            ref string strModelCode,
            ref string strSeqCode,
            ref string strMacAddress)
        {
            try
            {
                if (strRegistKey.Length != 16)
                {
                    return false;
                }
                // Characters 10 to 15 are check digits; their sum, at most 6 × 9 = 54 (0x36), is
                // added to the parity field at positions 8–9.
                string strCrc0 = strRegistKey.Substring(10, 1);
                string strCrc1 = strRegistKey.Substring(11, 1);
                string strCrc2 = strRegistKey.Substring(12, 1);
                string strCrc3 = strRegistKey.Substring(13, 1);
                string strCrc4 = strRegistKey.Substring(14, 1);
                string strCrc5 = strRegistKey.Substring(15, 1);
                int intCrc0;
                int intCrc1;
                int intCrc2;
                int intCrc3;
                int intCrc4;
                int intCrc5 = 0;
                int intTotalCrc = 0;
                // If any of the six is not a digit, the sum stays 0; the decimal conversion
                // further down then throws and the catch returns false.
                if (int.TryParse(strCrc0, out intCrc0) &&
                    int.TryParse(strCrc1, out intCrc1) &&
                    int.TryParse(strCrc2, out intCrc2) &&
                    int.TryParse(strCrc3, out intCrc3) &&
                    int.TryParse(strCrc4, out intCrc4) &&
                    int.TryParse(strCrc5, out intCrc5)
                    )
                {
                    intTotalCrc = intCrc0 + intCrc1 + intCrc2 + intCrc3 + intCrc4 + intCrc5;
                }
                if (intTotalCrc < 0x0000 || intTotalCrc > 0x0036)
                {
                    return false;
                }

                // Positions 8–9 hold the original two digits plus the check-digit sum, so
                // subtracting recovers them. For example, a key ending 45345678 has sum
                // 3+4+5+6+7+8 = 33, and 45 − 33 = 12.
                string strParityCode = strRegistKey.Substring(8, 2);
                int intParityCode = 0;
                int intParityCodeOut = 0;

                if (int.TryParse(strParityCode, out intParityCode))
                {
                    intParityCodeOut = intParityCode - intTotalCrc;
                }
                // A negative result means the parity field was smaller than the check sum, which
                // no key built by GetRegistKeyFromRegistrationNo contains.
                if (intParityCodeOut < 0 || intParityCodeOut > 99)
                {
                    return false;
                }
                
                // Rebuilds two 8-digit decimal halves: the first eight key characters, and the
                // recovered parity digits followed by the six check digits. In the example above
                // the second half is 12345678.
                string strCalcKey = strRegistKey.Substring(0, 8)
                    + intParityCodeOut.ToString("00")
                    + strRegistKey.Substring(10, 6);

                string strCalcKeyMain = strCalcKey.Substring(0, 8);
                string strCalcKeyOption = strCalcKey.Substring(8, 8);

                // Decimal parsing: a letter anywhere in these halves throws FormatException and
                // ends in the catch.
                int intCalcKeyMain = Convert.ToInt32(strCalcKeyMain, 10);
                int intCalcKeyOption = Convert.ToInt32(strCalcKeyOption, 10);

                // 0x05F5E0FF is 99,999,999, the largest 8-digit decimal value.
                if (intCalcKeyMain < 0x00000000 ||
                    intCalcKeyMain > 0x05F5E0FF ||
                    intCalcKeyOption < 0x00000000 ||
                    intCalcKeyOption > 0x05F5E0FF)
                {
                    return false;
                }

                //正解キー保管
                string strOutKeyMain = Convert.ToString(intCalcKeyMain, 2).PadLeft(24, '0');
                string strOutKeyOption = Convert.ToString(intCalcKeyOption, 2).PadLeft(24, '0');
                string strOutKeyMainTmp = string.Empty;
                int intCountMarker = 0;
                // Each 24-character binary string is read as three bytes; each byte is rotated
                // left by one bit and written as two hex digits. For example, main half 00000001
                // has last byte 00000001, which rotates to 00000010, so that half becomes 000002.
                for (int i = 0; i < 3; ++i)
                {
                    string strTmp = strOutKeyMain.Substring(intCountMarker, 8);
                    string strShift = strTmp.Substring(1, 7) + strTmp.Substring(0, 1);

                    string strKeyCode2 = strShift.Substring(0, 4);
                    string strKeyCode3 = strShift.Substring(4, 4);

                    // Each nibble is 0–15, so base-16 conversion yields a single lowercase digit;
                    // the ToUpper below normalizes it.
                    string strKeyCode2Conv = Convert.ToString(Convert.ToInt32(strKeyCode2, 2), 0x0010);
                    string strKeyCode3Conv = Convert.ToString(Convert.ToInt32(strKeyCode3, 2), 0x0010);

                    strOutKeyMainTmp = strOutKeyMainTmp + strKeyCode2Conv + strKeyCode3Conv;

                    intCountMarker = intCountMarker + 8;
                }

                // Same byte-wise rotation for the second half, producing the last six hex digits
                // of the registration number.
                string strOutKeyOptionTmp = string.Empty;
                int intCountMarker2 = 0;
                for (int j = 0; j < 3; ++j)
                {
                    string strTmp = strOutKeyOption.Substring(intCountMarker2, 8);
                    string strShift = strTmp.Substring(1, 7) + strTmp.Substring(0, 1);

                    string strKeyCode2 = strShift.Substring(0, 4);
                    string strKeyCode3 = strShift.Substring(4, 4);

                    string strKeyCode2Conv = Convert.ToString(Convert.ToInt32(strKeyCode2, 2), 0x0010);
                    string strKeyCode3Conv = Convert.ToString(Convert.ToInt32(strKeyCode3, 2), 0x0010);
                    strOutKeyOptionTmp = strOutKeyOptionTmp + strKeyCode2Conv + strKeyCode3Conv;

                    intCountMarker2 = intCountMarker2 + 8;
                }

                //中間管理証明書
                RegistrationNo = strOutKeyMainTmp + strOutKeyOptionTmp;
                // Twelve hex digits, upper-cased: six from the main half followed by six from the
                // second half.
                RegistrationNo = RegistrationNo.ToUpper();

                string strDecodeModelCode = string.Empty;
                string strDecodeSeqCode = string.Empty;
                string strDecodeMacAddress = string.Empty;
                // The three extractors read disjoint positions that together cover all twelve
                // characters, so the number is fully split into model, sequence and MAC codes.
                if (GetModelCodeFromRegistrationNo(RegistrationNo, ref strDecodeModelCode))
                {
                    strModelCode = strDecodeModelCode;
                }
                if (GetSeqCodeFromRegistrationNo(RegistrationNo, ref strDecodeSeqCode))
                {
                    strSeqCode = strDecodeSeqCode;
                }
                if (GetMacAddressFromRegistrationNo(RegistrationNo, ref strDecodeMacAddress))
                {
                    strMacAddress = strDecodeMacAddress;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Requires MPRID info from CreateMPRIDInfo; a MAC mismatch only sets IsMACChanged and does
        /// not fail the check. The model code is tried first as a main product, which sets
        /// CheckLicence true, then as an option product, which sets it false. Returns false when
        /// MPRID info is missing or not 16 characters, when neither lookup knows the code, or on
        /// any exception; CheckLicence, category and strModelName are then left unchanged.
        /// </summary>
        public bool CheckRegistKeyIntegrity(string strModelCode, string strMacAddress, ref bool CheckLicence, ref int category, ref string strModelName, ref bool IsMACChanged)
        {
            IsMACChanged = false;

            try
            {
                if (!string.IsNullOrEmpty(_strMPRIDInfo))
                {
                    if (_strMPRIDInfo.Length == 16)
                    {
                        // Characters 12–15 of the identifier are the last four hex digits of the
                        // MAC it was built from, the same width as the MAC code decoded from a
                        // registration number.
                        string strCheckMAC = _strMPRIDInfo.Substring(12, 4);
                        if (strMacAddress != strCheckMAC)
                        {
                            IsMACChanged = true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // ライセンス チェック
                string strRetProductNo = string.Empty;
                int intRetCategory = 0;
                int intRetSoftCategory = 0;
                int intRetDestinations = 0;
                // GetMainInfoFromModelCode has only a default case and returns false for every
                // code, so success comes from the option lookup below.
                if (GetMainInfoFromModelCode(strModelCode,
                    ref strRetProductNo,
                    ref intRetCategory,
                    ref intRetSoftCategory,
                    ref intRetDestinations))
                {
                    CheckLicence = true;
                    category = intRetCategory;
                    strModelName = strRetProductNo;
                    return true;
                }

                string strRetProductNoOption = string.Empty;
                int intRetCategoryOption = 0;
                int intRetFunctionOption = 0;
                int intRetDestinationsOption = 0;
                if (GetOptionInfoFromModelCode(strModelCode,
                    ref strRetProductNoOption,
                    ref intRetCategoryOption,
                    ref intRetFunctionOption,
                    ref intRetDestinationsOption))
                {
                    CheckLicence = false;
                    category = intRetCategoryOption;
                    strModelName = strRetProductNoOption;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Builds the 16-character identifier and stores it in MPRIDInfo: two checksum hex digits,
        /// the reserved "0000", destCode, then characters 4–11 of the MAC string. A 12-digit MAC
        /// such as 001122334455 contributes 22334455. destCode is expected to be two hex digits so
        /// that the checksum pairs line up. Any exception, such as a short MAC string or a non-hex
        /// pair, returns false and keeps the previous value.
        /// </summary>
        public bool CreateMPRIDInfo(string strASCMacAddress, string destCode)
        {
            string strMPRIDKeyMPRIDTemp = string.Empty;
            string strCrc = string.Empty;
            string strReserve0 = string.Empty;
            string strReserve1 = string.Empty;

            try
            {
                // ASC(WV-ASE231)MACアドレスの後ろ4バイト（下4バイト）
                strMPRIDKeyMPRIDTemp = strASCMacAddress.Substring(4, 8);
                // 予備領域1
                strReserve0 = "00";
                // 予備領域2
                strReserve1 = "00";

                string strOrg = strReserve0 + strReserve1 + destCode + strMPRIDKeyMPRIDTemp;

                #region チェックサムの算出

                // Sums the seven two-character hex pairs of the 14-character string and writes the
                // total in hex. With destCode 01 and the MAC above, 00+00+01+22+33+44+55 = 0xEF,
                // written "ef".
                string strChk1 = Convert.ToString(
                    Convert.ToInt32(strOrg.Substring(0, 2), 0x0010) +
                    Convert.ToInt32(strOrg.Substring(2, 2), 0x0010) +
                    Convert.ToInt32(strOrg.Substring(4, 2), 0x0010) +
                    Convert.ToInt32(strOrg.Substring(6, 2), 0x0010) +
                    Convert.ToInt32(strOrg.Substring(8, 2), 0x0010) +
                    Convert.ToInt32(strOrg.Substring(10, 2), 0x0010) +
                    Convert.ToInt32(strOrg.Substring(12, 2), 0x0010), 0x0010);

                // Keeps the last two hex digits, i.e. the sum modulo 256, upper-cased: "ef"
                // becomes "EF", and 0x1A3 would give "A3".
                string strChecksum = strChk1.Substring(strChk1.Length - 2, 2).ToUpper();

                #endregion

                //MPRIDKey_Info
                string strMPRIDKeyMPRIDInfo = strChecksum + strReserve0 + strReserve1 + destCode + strMPRIDKeyMPRIDTemp;
                _strMPRIDInfo = strMPRIDKeyMPRIDInfo;

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first network address that is 12 hex characters long (a 6-byte MAC). When
        /// checkMAC is given, it instead returns the first such address whose last four characters
        /// equal those of checkMAC. Returns an empty string when interfaces exist but none qualify,
        /// and null when there are no interfaces or an exception occurs, including a null checkMAC.
        /// </summary>
        public string GetMyPCMACAddress(string checkMAC = "")
        {
            string reMac = null;
            try
            {
                // A longer value is cut to its last four characters, the same width as the MAC
                // code used elsewhere in this class.
                if (checkMAC.Length > 4)
                {
                    checkMAC = checkMAC.Substring(checkMAC.Length - 4, 4);
                }

                foreach (System.Net.NetworkInformation.NetworkInterface netInfo in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    reMac = netInfo.GetPhysicalAddress().ToString();
                    if (reMac.Length == 12)
                    {
                        if (checkMAC != "")
                        {
                            string getMAC = reMac.Substring(8, 4);
                            if (getMAC == checkMAC)
                            {
                                return reMac;
                            }
                        }
                        else
                        {
                            return reMac;
                        }
                    }
                    // Cleared so that a non-matching address is not returned after the loop ends.
                    reMac = "";
                }
                return reMac;
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.WriteLine($"GetMyPCMACAddress Error:{e.Message}");
                reMac = null;
            }
            return reMac;
        }

        #region 中間証明書分析メソッド

        /// <summary>
        /// The registration number is interleaved: the model code is positions 8, 3, 9, 2 in that
        /// order, so for ABCDEFGHIJKL it is IDJC.
        /// </summary>
        private bool GetModelCodeFromRegistrationNo(string strRegistrationNo,
            ref string strModelCode)
        {
            bool blRet = false;
            string strModelCode3 = string.Empty;
            string strModelCode4 = string.Empty;
            string strModelCode1 = string.Empty;
            string strModelCode2 = string.Empty;

            try
            {
                if (strRegistrationNo.Length != 12)
                {
                    return false;
                }
                strModelCode3 = strRegistrationNo.Substring(8, 1);
                strModelCode4 = strRegistrationNo.Substring(3, 1);
                strModelCode1 = strRegistrationNo.Substring(9, 1);
                strModelCode2 = strRegistrationNo.Substring(2, 1);

                strModelCode = (strModelCode3 + strModelCode4 + strModelCode1 + strModelCode2);
                blRet = true;
            }
            catch
            {
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// The sequence code is positions 11, 10, 1, 6; for ABCDEFGHIJKL it is LKBG.
        /// </summary>
        private bool GetSeqCodeFromRegistrationNo(string strRegistrationNo,
            ref string strSeqCode)
        {
            bool blRet = false;
            string strSeqCode3 = string.Empty;
            string strSeqCode2 = string.Empty;
            string strSeqCode1 = string.Empty;
            string strSeqCode4 = string.Empty;

            try
            {
                if (strRegistrationNo.Length != 12)
                {
                    return false;
                }
                strSeqCode3 = strRegistrationNo.Substring(11, 1);
                strSeqCode2 = strRegistrationNo.Substring(10, 1);
                strSeqCode1 = strRegistrationNo.Substring(1, 1);
                strSeqCode4 = strRegistrationNo.Substring(6, 1);

                strSeqCode = (strSeqCode3 + strSeqCode2 + strSeqCode1 + strSeqCode4);
                blRet = true;
            }
            catch
            {
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// The MAC code is positions 5, 4, 7, 0; for ABCDEFGHIJKL it is FEHA.
        /// CheckRegistKeyIntegrity compares it with the last four characters of the MPRID info.
        /// </summary>
        private bool GetMacAddressFromRegistrationNo(string strRegistrationNo,
            ref string strMacAddress)
        {
            bool blRet = false;
            string strMacAddress3 = string.Empty;
            string strMacAddress4 = string.Empty;
            string strMacAddress1 = string.Empty;
            string strMacAddress2 = string.Empty;

            try
            {
                if (strRegistrationNo.Length != 12)
                {
                    return false;
                }
                strMacAddress3 = strRegistrationNo.Substring(5, 1);
                strMacAddress4 = strRegistrationNo.Substring(4, 1);
                strMacAddress1 = strRegistrationNo.Substring(7, 1);
                strMacAddress2 = strRegistrationNo.Substring(0, 1);

                strMacAddress = strMacAddress3 + strMacAddress4 + strMacAddress1 + strMacAddress2;
                blRet = true;
            }
            catch
            {
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// Parses the model code as hex, but the switch has no product cases, so every input
        /// returns false with the outputs unchanged; a non-hex code throws and is caught, also
        /// giving false.
        /// </summary>
        private bool GetMainInfoFromModelCode(string strModelCode,
            ref string strProductNo,
            ref int intCategory,
            ref int intSoftCategory,
            ref int intDestinations)
        {
            bool blRet = false;
            try
            {
                blRet = false;

                switch (Convert.ToInt32(strModelCode, 0x0010))
                {

                    default:
                        //未定義
                        break;
                }
            }
            catch
            {
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// Maps hex model codes 0x0421 and 0x0422 to retail, face-matching, global entries and
        /// returns true; any other or non-hex code returns false without touching the outputs.
        /// </summary>
        private bool GetOptionInfoFromModelCode(string strModelCode,
            ref string strProductNo,
            ref int intCategory,
            ref int intFunction,
            ref int intDestinations)
        {
            bool blRet = false;
            try
            {
                blRet = false;

                switch (Convert.ToInt32(strModelCode, 0x0010))
                {
                    case (int)RetailModelCodeGlobal.WV_ASE231:
                        strProductNo = "WV-ASE231";
                        intCategory = (int)Category.Retail;
                        intFunction = (int)OptionFunction.FaceMatching;
                        intDestinations = (int)Destinations.Global;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE231W:
                        strProductNo = "WV-ASE231W";
                        intCategory = (int)Category.Retail;
                        intFunction = (int)OptionFunction.FaceMatching;
                        intDestinations = (int)Destinations.Global;
                        return true;
                    default:
                        //未定義
                        break;
                }
            }
            catch
            {
                blRet = false;
            }

            return blRet;
        }

        #endregion

        /// <summary>
        /// Inverse of GetCheckRegistKeyInfo: turns a 12-hex-digit registration number into a
        /// 16-digit key. Each six-digit half is split into bytes, each byte is rotated right by one
        /// bit, and the half is written as an 8-digit decimal string. The sum of the second half's
        /// last six digits is then added to its first two as parity. Returns false for a wrong
        /// length, a non-hex character or a parity above 99.
        /// </summary>
        public bool GetRegistKeyFromRegistrationNo(string strRegistrationNo,
            ref string strRegistKey)
        {
            bool blRet = false;
            try
            {
                //中間証明書作成
                if (strRegistrationNo.Length != 12)
                {
                    return false;
                }

                // Six hex digits fit in 24 bits (at most 0xFFFFFF), so PadLeft(24) gives exactly
                // 24 binary characters.
                int intRegistrationNo0 = Convert.ToInt32(strRegistrationNo.Substring(0, 6), 0x0010);
                int intRegistrationNo1 = Convert.ToInt32(strRegistrationNo.Substring(6, 6), 0x0010);

                //変換キー保管
                string strOrgKeyMain = Convert.ToString(intRegistrationNo0, 2).PadLeft(24, '0');
                string strOrgKeyOption = Convert.ToString(intRegistrationNo1, 2).PadLeft(24, '0');

                //変換キー保管用
                string strInKeyMainTmp = string.Empty;
                string strInKeyOptionTmp = string.Empty;

                int intCountMarker = 0;
                for (int i = 0; i < 3; ++i)
                {
                    string strTmp = strOrgKeyMain.Substring(intCountMarker, 8);
                    // Moves each byte's last bit to the front, undoing the left rotation in
                    // GetCheckRegistKeyInfo: 00000010 becomes 00000001, so half 000002 returns to
                    // 00000001.
                    string strShift = strTmp.Substring(0x0007, 1) + strTmp.Substring(0, 7);

                    string strKeyCode2 = strShift.Substring(0, 4);
                    string strKeyCode3 = strShift.Substring(4, 4);

                    string strKeyCode2Conv = Convert.ToString(Convert.ToInt32(strKeyCode2, 0x0002), 0x0010);
                    string strKeyCode3Conv = Convert.ToString(Convert.ToInt32(strKeyCode3, 0x0002), 0x0010);

                    strInKeyMainTmp = strInKeyMainTmp + strKeyCode2Conv + strKeyCode3Conv;

                    intCountMarker = intCountMarker + 8;
                }

                int intCountMarker2 = 0;
                for (int j = 0; j < 3; ++j)
                {
                    string strTmp = strOrgKeyOption.Substring(intCountMarker2, 8);
                    string strShift = strTmp.Substring(0x0007, 1) + strTmp.Substring(0, 7);

                    string strKeyCode2 = strShift.Substring(0, 4);
                    string strKeyCode3 = strShift.Substring(4, 4);

                    string strKeyCode2Conv = Convert.ToString(Convert.ToInt32(strKeyCode2, 2), 0x0010);
                    string strKeyCode3Conv = Convert.ToString(Convert.ToInt32(strKeyCode3, 2), 0x0010);
                    strInKeyOptionTmp = strInKeyOptionTmp + strKeyCode2Conv + strKeyCode3Conv;

                    intCountMarker2 = intCountMarker2 + 8;
                }

                // After rotation each half is still at most 0xFFFFFF = 16,777,215, so its decimal
                // form has at most eight digits and PadLeft(8) gives a fixed width.
                int intInKeyMain = Convert.ToInt32(strInKeyMainTmp, 0x0010);
                int intInKeyOption = Convert.ToInt32(strInKeyOptionTmp, 0x0010);

                // 中間キー　変換
                string strConvKeyMain = Convert.ToString(intInKeyMain, 10).PadLeft(8, '0');
                string strConvKeyOption = Convert.ToString(intInKeyOption, 10).PadLeft(8, '0');

                // チェックコード生成
                string strCrcSrc2 = strConvKeyOption.Substring(2, 1);
                // The last six decimal digits of the second half become the key's check digits,
                // and their sum is at most 54.
                string strCrcSrc3 = strConvKeyOption.Substring(3, 1);
                string strCrcSrc4 = strConvKeyOption.Substring(4, 1);
                string strCrcSrc5 = strConvKeyOption.Substring(5, 1);
                string strCrcSrc6 = strConvKeyOption.Substring(6, 1);
                string strCrcSrc7 = strConvKeyOption.Substring(7, 1);

                int intCrc0 = 0;
                int intCrc1 = 0;
                int intCrc2 = 0;
                int intCrc3 = 0;
                int intCrc4 = 0;
                int intCrc5 = 0;
                int intTotalCrc = 0;

                if (int.TryParse(strCrcSrc2, out intCrc0) &&
                    int.TryParse(strCrcSrc3, out intCrc1) &&
                    int.TryParse(strCrcSrc4, out intCrc2) &&
                    int.TryParse(strCrcSrc5, out intCrc3) &&
                    int.TryParse(strCrcSrc6, out intCrc4) &&
                    int.TryParse(strCrcSrc7, out intCrc5))
                {
                    intTotalCrc = intCrc0 + intCrc1 + intCrc2 + intCrc3 + intCrc4 + intCrc5;
                }

                if (intTotalCrc < 0x0000 || intTotalCrc > 0x0036)
                {
                    return false;
                }

                string strParityCode = strConvKeyOption.Substring(0, 2);
                int intParityCode = 0;
                int intParityCodeAdd = 0;

                // Adds the check sum to the first two digits: second half 12345678 gives 12 + 33 =
                // 45, so the key ends 45345678. A leading 67 with the same sum would give 100,
                // which is rejected below.
                if (int.TryParse(strParityCode, out intParityCode))
                {
                    intParityCodeAdd = intParityCode + intTotalCrc;
                }

                if (intParityCodeAdd < 0 || intParityCodeAdd > 99)
                {
                    return false;
                }

                // 登録キー作成
                string strRegistKeyOrg = strConvKeyMain +
                     intParityCodeAdd.ToString("00") +
                     strConvKeyOption.Substring(2, 6);

                // Eight main digits, two parity digits and six check digits make 16 characters.
                if (strRegistKeyOrg.Length == 16)
                {
                    strRegistKey = strRegistKeyOrg.ToUpper();
                    blRet = true;
                }
                else
                {
                    blRet = false;
                }
            }
            catch
            {
                blRet = false;
            }
            return blRet;
        }
    }
}
