/*
 * Drives the settings window's view models the way its pages do, against a face-server process
 * started by each test, with the settings file kept in the tests' own folder. ConnectTest runs a
 * connection test and waits for its result, which the first two tests use for a reachable server
 * and a missing one. The round-trip test fills three page view models, writes them into the store,
 * then saves, loads and reads them back through fresh view models. The licence test feeds made-up
 * keys to the key manager and the stored licence list, and clears that list again before it ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;
using Xunit;

namespace Calbevia.Plugins.FaceMatching.Tests
{
	/// <summary>
	/// The settings window's view models as its pages join them, against the face-server
	/// stand-in; the settings file is kept in a folder of the tests' own.
	/// </summary>
	[Collection("Settings")]
	public class SetupWindowTests : SettingsFolder
	{
		/// <summary>
		/// Starts a connection test from a new-server edit model and waits for it to finish; the
		/// key starts as "stale" so that a failed test, which empties it, can be told apart from
		/// one still running.
		/// </summary>
		private static WindowServerEditViewModel ConnectTest(string port)
		{
			WindowServerEditViewModel vm = new WindowServerEditViewModel(WindowServerEditViewModel.EditModeType.New) { IPAddr = "127.0.0.1", Port = port, EncryptionKey = "stale" };
			vm.ConnectTestCommand.Execute(null);
			// The wait ends on a finished status with an operation mode filled in, or on the
			// emptied key; without the key clause a failed test would keep waiting on an empty
			// OpeMode.
			SettingsFolder.WaitUntil(() => vm.Status != Resources.ConnectionTestProcessing && vm.OpeMode != string.Empty || vm.EncryptionKey == string.Empty);
			return vm;
		}

		[Fact]
		public void ConnectionAndEncryptionTestsReportTheServer()
		{
			using (FaceServerProcess server = new FaceServerProcess("--if-version 5.00 --mode 1 --key abcDEF12 --version \"WV-ASF950 V5.10\""))
			{
				WindowServerEditViewModel vm = ConnectTest(server.Port);
				Assert.Equal(Resources.ConnectionTestOK, vm.Status);
				// Model, interface version, server version and operation mode are read from the
				// server started with "--if-version 5.00", "--mode 1" and "--version".
				Assert.Equal(new[] { "ASF950", "5.00", "5.10", "1" }, new[] { vm.Model, vm.Version, vm.ASFVersion, vm.OpeMode });
				Assert.True(vm.IsEnabledEncryption);
				// The hash type is polled rather than asserted because it may change only after
				// the connection status is reported.
				SettingsFolder.WaitUntil(() => CommonUtil.EncryptHashType == CommonUtil.EHASHTYPE.SHA1);

				vm.EncryptionKey = "abcDEF12";
				vm.EncryptionTestCommand.Execute(null);
				SettingsFolder.WaitUntil(() => vm.EncryptionStatus != Resources.EncryptionTestProcessing);
				Assert.Equal(Resources.EncryptionTestOK, vm.EncryptionStatus);

				// A key that differs only in its last character must fail against the server's
				// "abcDEF12".
				vm.EncryptionKey = "abcDEF13";
				vm.EncryptionTestCommand.Execute(null);
				SettingsFolder.WaitUntil(() => vm.EncryptionStatus != Resources.EncryptionTestProcessing);
				Assert.Equal(Resources.EncryptionTestNG, vm.EncryptionStatus);
			}

			// Nothing answers on a free port, so the test fails and model, version and key come
			// back empty, with encryption off.
			WindowServerEditViewModel nothing = ConnectTest(FaceServerProcess.FreePort());
			Assert.Equal(Resources.ConnectionTestNG, nothing.Status);
			Assert.Equal(new[] { "", "", "" }, new[] { nothing.Model, nothing.Version, nothing.EncryptionKey });
			Assert.False(nothing.IsEnabledEncryption);
		}

		[Fact]
		public void InterfaceVersionMapsToModelAndVersion()
		{
			// Each entry is interface version, expected model and expected version; 4.50 reports
			// 4.00 and 2.01 reports 2.00 while 2.02 stays 2.02, so these rows check where versions
			// are cut.
			var expected = new[] { ("6.00", "ASF950", "6.00"), ("4.50", "ASF900", "4.00"), ("3.00", "ASF900", "3.00"), ("2.02", "ASF900", "2.02"), ("2.01", "ASF900", "2.00"), ("1.99", "ASF900", "1.00") };
			foreach (var (ifVersion, model, version) in expected)
			{
				using (FaceServerProcess server = new FaceServerProcess("--if-version " + ifVersion))
				{
					WindowServerEditViewModel vm = ConnectTest(server.Port);
					Assert.Equal(Resources.ConnectionTestOK, vm.Status);
					Assert.Equal(model + " " + version, vm.Model + " " + vm.Version);
				}
			}
		}

		[Fact]
		public void SettingsComeBackAfterSaveAndLoad()
		{
			UCGeneralSettingViewModel general = new UCGeneralSettingViewModel();
			general.SetSettingData();
			general.CategoryItemsAdd(new CategoryInfo("VIP", Color.FromArgb(255, 200, 0, 0)));
			general.CategoryItemsAdd(new CategoryInfo("Staff", Color.FromArgb(255, 0, 0, 200)));
			general.Similarity = true;
			general.DispFaceFrame = true;
			general.InitialScreenSelectedItem = general.InitialScreenItems[4];
			general.DateFormatSelectedItem = general.DateFormatItems[0];
			general.TimeFormatSelectedItem = general.TimeFormatItems[1];
			// GetSettingData writes the page's values into the store; Save and Load below then
			// work only on the store.
			general.GetSettingData();

			UCConnectionsSettingViewModel connections = new UCConnectionsSettingViewModel();
			connections.ServerItems.Add(new FaceServerInfo("Entrance", "127.0.0.1", "8080", "ASF950", "5.00", "abcDEF12", "5.10", "1"));
			connections.GetSettingData();

			UCUserManagementViewModel users = new UCUserManagementViewModel();
			users.UserLevelRTAlarmLv3 = true;
			users.UserLevelAreaRegistLv5 = true;
			users.UserItems.Add(new UCUserManagementViewModel.UserInfo_NotifyPropertyChanged(7, "operator", UserManageLevels.Level4, false));
			users.GetSettingData();

			DataStoreAccess.Save();
			DataStoreAccess.Load();

			UCGeneralSettingViewModel generalBack = new UCGeneralSettingViewModel();
			generalBack.SetSettingData();
			// ToArgb gives a signed int: ARGB 255,200,0,0 is 0xFFC80000, or -3670016, and
			// 255,0,0,200 is 0xFF0000C8, or -16777016.
			Assert.Equal(new[] { "VIP:-3670016", "Staff:-16777016" }, generalBack.CategoryItems.Select(c => c.CategoryName + ":" + c.CategoryColor.ToArgb()));
			// Only Similarity and DispFaceFrame were set; the three other flags must come back
			// false.
			Assert.Equal(new[] { true, false, false, false, true }, new[] { generalBack.Similarity, generalBack.GetLatestAlarm, generalBack.StatisticalReport, generalBack.ComfirmAlarmDel, generalBack.DispFaceFrame });
			// Items 4, 0 and 1 of the initial-screen, date and time lists must come back as the
			// people-search tab, year-month-day and 12-hour.
			Assert.Equal(new[] { Resources.TabPeopleSearch, Resources.DateFormatYYYYMMDD, Resources.TimeFormat12H },
				new[] { generalBack.InitialScreenSelectedItem.Name, generalBack.DateFormatSelectedItem.Name, generalBack.TimeFormatSelectedItem.Name });

			UCConnectionsSettingViewModel connectionsBack = new UCConnectionsSettingViewModel();
			connectionsBack.SetSettingData();
			FaceServerInfo server = connectionsBack.ServerItems.Single();
			Assert.Equal(new[] { "Entrance", "127.0.0.1", "8080", "ASF950", "5.00", "abcDEF12", "5.10", "1" },
				new[] { server.Name, server.IPAddr, server.Port, server.Model, server.Version, server.EncryptionKey, server.ASFVersion, server.OperationMode });

			UCUserManagementViewModel usersBack = new UCUserManagementViewModel();
			usersBack.SetSettingData();
			// The level-0 real-time alarm right was never set here yet must come back on, beside
			// the two that were set.
			Assert.True(usersBack.UserLevelRTAlarmLv3 && usersBack.UserLevelAreaRegistLv5 && usersBack.UserLevelRTAlarmLv0);
			Assert.False(usersBack.UserLevelRTAlarmLv4 || usersBack.UserLevelFaceRegistLv1);
			// The user is checked in the store itself rather than in the reloaded view model's
			// list.
			UserInfo user = DataStoreAccess.UserSettings.Users.Single();
			Assert.Equal("7 operator Level4", user.UserID + " " + user.UserName + " " + user.Level);
		}

		[Fact]
		public void MadeUpLicenceIsNotAStoredLicence()
		{
			LicenceKeyManage keys = LicenceKeyManage.Instance;
			new UCLicenseRegistrationViewModel();
			string registrationNo = "", model = "", seq = "", mac = "";
			// An 8-digit key, a 16-letter key and a 16-digit key must all be rejected.
			Assert.False(keys.GetCheckRegistKeyInfo("12345678", ref registrationNo, ref model, ref seq, ref mac));
			Assert.False(keys.GetCheckRegistKeyInfo("ABCDEFGHIJKLMNOP", ref registrationNo, ref model, ref seq, ref mac));
			Assert.False(keys.GetCheckRegistKeyInfo("1234567812345678", ref registrationNo, ref model, ref seq, ref mac));
			bool legal = false, macChanged = false;
			int category = 0;
			string modelName = "";
			// The integrity check runs on the model and address left by the failed lookups above,
			// and must fail too.
			Assert.False(keys.CheckRegistKeyIntegrity(model, mac, ref legal, ref category, ref modelName, ref macChanged));

			DataStoreAccess.LicenseSettings.Licenses.Clear();
			Assert.False(LicenseFlag.IsStoredFacePluginLicense);
			// Neither an encrypted made-up number nor an unencrypted string may count as a stored
			// licence.
			DataStoreAccess.LicenseSettings.Licenses.Add(new LicenseInfo(Calbevia.Plugins.FaceMatching.Common.CryptgraphyAES256.Encrypt("1234567899345678", null), "WV-ASE231"));
			DataStoreAccess.LicenseSettings.Licenses.Add(new LicenseInfo("not encrypted", "WV-ASE231"));
			Assert.False(LicenseFlag.IsStoredFacePluginLicense);
			// The list is cleared so that no entry is left in the store shared by the Settings
			// collection.
			DataStoreAccess.LicenseSettings.Licenses.Clear();
		}
	}
}
