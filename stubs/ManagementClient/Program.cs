// Stand-in for the video management system's management client, the host that loads the
// plug-in's admin side: it loads the plug-in definition, shows its item nodes and items, and does
// with a node's ItemManager what the host does (pages, create, fill, save, delete). Nothing more.
// Start: ManagementClient.exe [--service | --smartclient]; the environment is the management
// client's by default.
using System;
using System.Linq;
using System.Windows.Forms;
using Calbevia.Plugins.FaceMatching.PluginBase;
using VideoOS.Platform;
using VideoOS.Platform.Admin;

namespace ManagementClient
{
	public class HostForm : Form
	{
		private readonly FaceMathingPluginDefinition _plugin = new FaceMathingPluginDefinition();
		private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false, ImageList = new ImageList() };
		private readonly Panel _page = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
		private readonly TextBox _name = new TextBox { Width = 200 };

		public HostForm()
		{
			this._plugin.Init();
			this.Text = this._plugin.Name + " " + this._plugin.Manufacturer + " " + this._plugin.VersionString + " (" + EnvironmentManager.Instance.EnvironmentType + ")";
			this.Width = 900;
			this.Height = 600;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
			buttons.Controls.Add(this._name);
			foreach (var command in new (string, Action)[] { ("Add", this.Add), ("Save", this.Save), ("Delete", this.Delete), ("Help", this.Help) })
			{
				Button button = new Button { Text = command.Item1 };
				button.Click += (sender, args) => command.Item2();
				buttons.Controls.Add(button);
			}
			this.Controls.Add(this._page);
			this.Controls.Add(this._tree);
			this.Controls.Add(buttons);
			this._tree.AfterSelect += (sender, args) => this.ShowSelected();
			foreach (ItemNode node in this._plugin.ItemNodes)
			{
				node.ItemManager.Init();
				this._tree.ImageList.Images.Add(node.Image);
				this._tree.Nodes.Add(new TreeNode(node.Name) { Tag = node, ImageIndex = this._tree.ImageList.Images.Count - 1, SelectedImageIndex = this._tree.ImageList.Images.Count - 1 });
			}
			this.RefreshItems();
		}

		private TreeNode NodeOf(TreeNode selected)
		{
			return selected?.Parent ?? selected;
		}

		private void RefreshItems()
		{
			foreach (TreeNode treeNode in this._tree.Nodes)
			{
				ItemNode node = (ItemNode)treeNode.Tag;
				treeNode.Nodes.Clear();
				foreach (Item item in node.ItemManager.GetItems())
				{
					treeNode.Nodes.Add(new TreeNode(item.Name) { Tag = item, ImageIndex = treeNode.ImageIndex, SelectedImageIndex = treeNode.ImageIndex });
				}
				treeNode.Expand();
			}
		}

		private void ShowPage(Control page)
		{
			this._page.Controls.Clear();
			if (page != null)
			{
				page.Dock = DockStyle.Fill;
				this._page.Controls.Add(page);
			}
		}

		private void ShowSelected()
		{
			TreeNode selected = this._tree.SelectedNode;
			ItemManager manager = ((ItemNode)this.NodeOf(selected).Tag).ItemManager;
			Item item = selected.Tag as Item;
			if (item == null)
			{
				this.ShowPage(manager.GenerateOverviewUserControl());
				return;
			}
			this.ShowPage(manager.GenerateDetailUserControl());
			manager.FillUserControl(item);
			this._name.Text = manager.GetItemName();
		}

		private void Add()
		{
			TreeNode node = this.NodeOf(this._tree.SelectedNode);
			ItemManager manager = (node?.Tag as ItemNode)?.ItemManager;
			if (manager == null || !manager.IsContextMenuValid("ADD"))
			{
				MessageBox.Show("Adding is not allowed here.");
				return;
			}
			this.ShowPage(manager.GenerateDetailUserControl());
			Item item = manager.CreateItem(null, null);
			this.RefreshItems();
			this._tree.SelectedNode = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => ((Item)n.Tag).FQID.ObjectId == item?.FQID.ObjectId);
		}

		private void Save()
		{
			TreeNode selected = this._tree.SelectedNode;
			if (selected?.Tag is Item)
			{
				ItemManager manager = ((ItemNode)selected.Parent.Tag).ItemManager;
				manager.SetItemName(this._name.Text);
				manager.ValidateAndSaveUserControl();
				this.RefreshItems();
			}
		}

		private void Delete()
		{
			TreeNode selected = this._tree.SelectedNode;
			if (selected?.Tag is Item)
			{
				((ItemNode)selected.Parent.Tag).ItemManager.DeleteItem((Item)selected.Tag);
				this.RefreshItems();
			}
		}

		private void Help()
		{
			this.ShowPage(this._plugin.GenerateUserControl());
		}

		[STAThread]
		public static void Main(string[] args)
		{
			EnvironmentManager.Instance.EnvironmentType = args.Contains("--service") ? EnvironmentType.Service
				: args.Contains("--smartclient") ? EnvironmentType.SmartClient : EnvironmentType.Administration;
			Application.EnableVisualStyles();
			Application.Run(new HostForm());
		}
	}
}
