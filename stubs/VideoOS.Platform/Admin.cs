// Stand-in for the host SDK's management-client side (VideoOS.Platform.Admin, VideoOS.Platform.UI).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
	public enum Category
	{
		Server,
	}

	public enum ItemsAllowed
	{
		Single,
		Multiple,
	}

	/// <summary>
	/// A node of the management client's tree, with the manager of its items.
	/// </summary>
	public class ItemNode
	{
		public ItemNode(Guid kind, Guid parentKind, string name, Image image, string namePlural, Image imagePlural, Category category, bool flag, ItemsAllowed itemsAllowed, ItemManager itemManager, List<ItemNode> children)
		{
			this.Name = name;
			this.Image = image;
			this.ItemManager = itemManager;
		}

		public string Name { get; }

		public Image Image { get; }

		public ItemManager ItemManager { get; }
	}

	public class ItemNodeUserControl : UserControl
	{
	}

	/// <summary>
	/// What the host asks of a node's items: the pages that show them, and their creation, saving
	/// and deletion.
	/// </summary>
	public abstract class ItemManager
	{
		public Item CurrentItem { get; set; }

		/// <summary>
		/// A page reports a change by the user; the host then offers to save.
		/// </summary>
		public void ConfigurationChangedByUserHandler(object sender, EventArgs e)
		{
		}

		public virtual void Init()
		{
		}

		public virtual void Close()
		{
		}

		public abstract UserControl GenerateDetailUserControl();

		public virtual ItemNodeUserControl GenerateOverviewUserControl()
		{
			return null;
		}

		public virtual void ClearUserControl()
		{
		}

		public virtual void FillUserControl(Item item)
		{
		}

		public virtual void ReleaseUserControl()
		{
		}

		public virtual string GetItemName()
		{
			return string.Empty;
		}

		public virtual void SetItemName(string name)
		{
		}

		public virtual bool ValidateAndSaveUserControl()
		{
			return true;
		}

		public virtual Item CreateItem(Item parentItem, FQID suggestedFQID)
		{
			return null;
		}

		public virtual void DeleteItem(Item item)
		{
		}

		public virtual bool IsContextMenuValid(string command)
		{
			return true;
		}

		public abstract List<Item> GetItems();

		public abstract List<Item> GetItems(Item parentItem);

		public abstract Item GetItem(FQID fqid);
	}
}

namespace VideoOS.Platform.UI
{
	/// <summary>
	/// An overview page: an image, a title and a text or a page under them.
	/// </summary>
	public class HelpUserControl : Admin.ItemNodeUserControl
	{
		public HelpUserControl(Image image, string title, UserControl content)
			: this(image, title, (Control)content)
		{
		}

		public HelpUserControl(Image image, string title, string text)
			: this(image, title, new Label { Text = text, AutoSize = true })
		{
		}

		private HelpUserControl(Image image, string title, Control content)
		{
			content.Dock = DockStyle.Fill;
			this.Controls.Add(content);
			this.Controls.Add(new Label { Text = title, Dock = DockStyle.Top, Font = new Font(this.Font, FontStyle.Bold) });
			this.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Top, SizeMode = PictureBoxSizeMode.AutoSize });
		}
	}

	public static class Util
	{
		public const int SDK_VSIx = 0;

		/// <summary>
		/// The host's own images; the stand-in holds one blank image.
		/// </summary>
		public static ImageList ImageList { get; } = CreateImageList();

		private static ImageList CreateImageList()
		{
			ImageList list = new ImageList();
			list.Images.Add(new Bitmap(16, 16));
			return list;
		}
	}
}
