using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calbevia.Plugins.FaceMatching.PluginBase;
using Calbevia.Plugins.FaceMatching.PluginBase.Admin;
using Calbevia.Plugins.FaceMatching.PluginBase.Client;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using Xunit;

namespace Calbevia.Plugins.FaceMatching.Tests
{
	/// <summary>
	/// The plug-in's admin side as the host drives it: the definition's item nodes, their item
	/// managers and WinForms pages, on the host stand-in's configuration.
	/// </summary>
	[Collection("Settings")]
	public class PluginAdminTests : SettingsFolder
	{
		/// <summary>
		/// The environment is set before Init because the definition's contents depend on it: the
		/// workspace test gets no workspace under Administration. Deleting every stored item gives
		/// each test an empty node.
		/// </summary>
		private static ItemManager Manager(EnvironmentType environment, string node)
		{
			EnvironmentManager.Instance.EnvironmentType = environment;
			FaceMathingPluginDefinition plugin = new FaceMathingPluginDefinition();
			plugin.Init();
			ItemManager manager = plugin.ItemNodes.Single(n => n.Name == node).ItemManager;
			manager.Init();
			foreach (Item item in manager.GetItems())
			{
				manager.DeleteItem(item);
			}
			return manager;
		}

		/// <summary>
		/// Searches all nested controls by name. Single throws when a name is missing or found
		/// twice, which fails the test.
		/// </summary>
		private static T Find<T>(Control page, string name) where T : Control
		{
			return (T)page.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// What the host does to add an item: a new detail page, then the item.
		/// </summary>
		private static Item Add(ItemManager manager, string name)
		{
			// The generated page is not kept here, yet FillUserControl, SetItemName and
			// ValidateAndSaveUserControl act on it through the manager. The item returned is the
			// one CreateItem made, whose properties later checks read.
			manager.GenerateDetailUserControl();
			Item item = manager.CreateItem(null, null);
			manager.FillUserControl(item);
			manager.SetItemName(name);
			manager.ValidateAndSaveUserControl();
			return item;
		}

		/// <summary>
		/// The form is shown because WinForms reports Visible as false for a control whose form is
		/// not shown, and some checks read Visible.
		/// </summary>
		private static Form Show(Control page)
		{
			Form form = new Form();
			form.Controls.Add(page);
			form.Show();
			return form;
		}

		[Fact]
		public void PluginLoadsItsNodesAndWorkspace()
		{
			EnvironmentManager.Instance.EnvironmentType = EnvironmentType.SmartClient;
			FaceMathingPluginDefinition plugin = new FaceMathingPluginDefinition();
			plugin.Init();
			// Under SmartClient, Init gives these five nodes in this order, each with an image,
			// plus one workspace, one view item plugin of the plug-in's own type and one toolbar
			// plugin.
			Assert.Equal(new[] { "ServerInfo", "CategoryInfo", "GeneralSetting", "UserLevelInfo", "UserInfo" }, plugin.ItemNodes.Select(n => n.Name));
			Assert.All(plugin.ItemNodes, n => Assert.NotNull(n.Image));

			Assert.Equal("Face Matching", plugin.WorkSpacePlugins.Single().Name);
			Assert.IsType<FaceMatchingViewItemPlugin>(plugin.ViewItemPlugins.Single());
			Assert.Single(plugin.WorkSpaceToolbarPlugins);

			EnvironmentManager.Instance.EnvironmentType = EnvironmentType.Administration;
			FaceMathingPluginDefinition admin = new FaceMathingPluginDefinition();
			admin.Init();
			Assert.Empty(admin.WorkSpacePlugins);
		}

		[Fact]
		public void FaceServersAreAskedStoredAndNumbered()
		{
			ItemManager servers = Manager(EnvironmentType.Administration, "ServerInfo");
			using (FaceServerProcess stand = new FaceServerProcess("--if-version 4.00 --mode 0"))
			{
				Control page = servers.GenerateDetailUserControl();
				Item entrance = servers.CreateItem(null, null);
				servers.FillUserControl(entrance);
				servers.SetItemName("Entrance");
				Find<TextBox>(page, "ServerIPAddressTextBox").Text = "127.0.0.1";
				Find<TextBox>(page, "ServerPortTextBox").Text = stand.Port;
				Find<Button>(page, "TestButton").PerformClick();
				servers.ValidateAndSaveUserControl();
			}
			Add(servers, "Lobby");
			Item stored = servers.GetItems().Single(i => i.Name == "Entrance");
			Assert.Equal(new[] { "0", "127.0.0.1", "ASF900", "4.00", "0" },
				new[] { "ServerNo", "ServerIPAddress", "ServerModel", "ServerVersion", "OperationMode" }.Select(k => stored.Properties[k]));

			// A new server takes the number after the highest stored; a deleted highest is reused.
			Item third = Add(servers, "Yard");
			Assert.Equal(new[] { "0", "1", "2" }, servers.GetItems().Select(i => i.Properties["ServerNo"]).OrderBy(n => n));
			// Entrance, Lobby and Yard got 0, 1 and 2. With Yard deleted, 1 is the highest, so
			// Gate gets 2 again. With Lobby deleted, Gate's 2 is the highest, so Door gets 3 and
			// number 1 is not reused.
			servers.DeleteItem(third);
			Assert.Equal("2", Add(servers, "Gate").Properties["ServerNo"]);
			servers.DeleteItem(servers.GetItems().Single(i => i.Name == "Lobby"));
			Assert.Equal("3", Add(servers, "Door").Properties["ServerNo"]);
			// Servers created one after another on the same page are numbered apart.
			Assert.Equal(new[] { "4", "5" }, new[] { servers.CreateItem(null, null), servers.CreateItem(null, null) }.Select(i => i.Properties["ServerNo"]));
		}

		/// <summary>
		/// Adds a server without pressing Test, so only address and port are on the page when it is
		/// saved.
		/// </summary>
		private static Item AddServer(ItemManager servers, string port)
		{
			Control page = servers.GenerateDetailUserControl();
			Item item = servers.CreateItem(null, null);
			servers.FillUserControl(item);
			Find<TextBox>(page, "ServerIPAddressTextBox").Text = "127.0.0.1";
			Find<TextBox>(page, "ServerPortTextBox").Text = port;
			servers.ValidateAndSaveUserControl();
			return item;
		}

		[Fact]
		public void CategoriesAreCappedAndSyncedInTheServiceOnly()
		{
			using (FaceServerProcess stand = new FaceServerProcess(""))
			{
				// Both managers run under Service, where category changes are sent to the stored
				// face servers.
				ItemManager servers = Manager(EnvironmentType.Service, "ServerInfo");
				AddServer(servers, stand.Port);

				ItemManager categories = Manager(EnvironmentType.Service, "CategoryInfo");
				Item vip = Add(categories, "VIP");
				Item staff = Add(categories, "Staff");
				// Saving VIP again replaces its stored entry in place, so the order read back
				// stays VIP, Staff.
				categories.FillUserControl(vip);
				categories.ValidateAndSaveUserControl();
				Assert.Equal(new[] { "VIP", "Staff" }, categories.GetItems().Select(i => i.Properties["CategoryName"]));

				using (Form form = Show(categories.GenerateOverviewUserControl()))
				{
					// The sync button shows while a server has not taken the categories.
					Button sync = Find<Button>(form, "btnSyncToASF");
					categories.DeleteItem(vip);
					WaitUntil(() => stand.Output.Contains("Categories received: 1 Staff 0;"));
					Assert.False(sync.Visible);

					Item unreachable = AddServer(servers, FaceServerProcess.FreePort());
					categories.DeleteItem(staff);
					Assert.True(sync.Visible);

					servers.DeleteItem(unreachable);
					// A server stored without address and port takes none from the server before it.
					Item bare = new Item(new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid())) { ObjectId = Guid.NewGuid(), Kind = FaceMathingPluginDefinition.ServerSettingKind }, "Bare");
					Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, bare);
					// With the bare server stored, the click leaves the button shown. Once that
					// server is removed, the next click reaches every stored server and hides the
					// button.
					sync.PerformClick();
					Assert.True(sync.Visible);

					Configuration.Instance.DeleteItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, bare);
					sync.PerformClick();
					Assert.False(sync.Visible);
					WaitUntil(() => stand.Output.Split('\n').Count(l => l.StartsWith("Categories received")) == 4);
				}

				// Starting from no categories, adding stops being allowed after ten.
				while (categories.IsContextMenuValid("ADD"))
				{
					Add(categories, "Category");
				}
				Assert.Equal(10, categories.GetItems().Count);

				// The environment is read when deleting: under Administration this deletion sends
				// nothing, and the count is still four.
				EnvironmentManager.Instance.EnvironmentType = EnvironmentType.Administration;
				categories.DeleteItem(categories.GetItems()[0]);
				Assert.Equal(4, stand.Output.Split('\n').Count(l => l.StartsWith("Categories received")));
			}
		}

		[Fact]
		public void DefaultSettingsAreStoredInTheSmartClientAndShown()
		{
			ItemManager general = Manager(EnvironmentType.Administration, "GeneralSetting");
			ItemManager levels = Manager(EnvironmentType.Administration, "UserLevelInfo");
			// A second Init under Administration still creates nothing. Under SmartClient the next
			// Init stores one default item in each node.
			general.Init();
			levels.Init();
			Assert.Empty(general.GetItems());
			Assert.Empty(levels.GetItems());

			EnvironmentManager.Instance.EnvironmentType = EnvironmentType.SmartClient;
			general.Init();
			levels.Init();
			Item setting = general.GetItems().Single();
			Assert.Equal("0", setting.Properties["Similarity"]);
			// FillUserControl shows these values: Similarity "1" checks SimilarityCheckBox, and
			// each combo selects the entry whose Id equals the stored number.
			setting.Properties["Similarity"] = "1";
			setting.Properties["InitialScreen"] = "3";
			setting.Properties["DateFormat"] = "4";
			setting.Properties["TimeFormat"] = "1";
			using (Form form = Show(general.GenerateDetailUserControl()))
			{
				general.FillUserControl(setting);
				Assert.True(Find<CheckBox>(form, "SimilarityCheckBox").Checked);
				Assert.False(Find<CheckBox>(form, "LatestAlarmCheckBox").Checked);
				Assert.Equal(new[] { 3, 4, 1 }, new[] { "InitialScreenComboBox1", "DateFormatComboBox", "TimeFormatComboBox" }.Select(c => ((SimpleItemViewModel)Find<ComboBox>(form, c).SelectedItem).Id));
			}

			Item level = levels.GetItems().Single();
			// The default holds one 0 for each of the six level checkboxes.
			Assert.Equal("0,0,0,0,0,0", level.Properties["AreaRegistrations"]);
			// Only an exact "1" grants a level.
			level.Properties["Alarms"] = "1,TRUE, 1,0,1,1";
			// Each comma-separated entry sets one checkbox in order, so "1,TRUE, 1,0,1,1" checks
			// the first, fifth and sixth, while "TRUE" and " 1" with its space do not count.
			using (Form form = Show(levels.GenerateDetailUserControl()))
			{
				levels.FillUserControl(level);
				Assert.Equal(new[] { true, false, false, false, true, true },
					new[] { "ADLV0CheckBox1", "ADLV1CheckBox2", "ADLV2CheckBox3", "ADLV3CheckBox4", "ADLV4CheckBox5", "ADLV5CheckBox6" }.Select(c => Find<CheckBox>(form, c).Checked));
			}
		}

		[Fact]
		public void NewUserIsANonAdminAtLevelTwo()
		{
			ItemManager users = Manager(EnvironmentType.Administration, "UserInfo");
			using (Form form = Show(users.GenerateDetailUserControl()))
			{
				// A new user gets IsAdmin "0" and Level "2" before saving, and the page shows
				// both.
				Item user = users.CreateItem(null, null);
				users.FillUserControl(user);
				Assert.Equal(new[] { "0", "2" }, new[] { user.Properties["IsAdmin"], user.Properties["Level"] });
				Assert.False(Find<CheckBox>(form, "IsAdminCheckBox").Checked);
				Assert.Equal(2, ((SimpleItemViewModel)Find<ComboBox>(form, "UserLevelComboBox").SelectedItem).Id);
				// Clearing the page for the next user resets the level shown, which Save reads.
				users.ClearUserControl();
				Assert.Equal(0, ((SimpleItemViewModel)Find<ComboBox>(form, "UserLevelComboBox").SelectedItem).Id);
				users.DeleteItem(user);
				Assert.Empty(users.GetItems());
			}
		}
	}
}
