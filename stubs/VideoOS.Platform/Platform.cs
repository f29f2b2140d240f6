// Stand-in for the video management system's plug-in SDK (assembly VideoOS.Platform), the host
// that loads the plug-in: only the types and members the plug-in calls. Whoever plays the host
// sets EnvironmentManager.EnvironmentType; Configuration keeps the items it is given in one XML
// file in the user's application-data folder, so they last across runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform
{
	public enum EnvironmentType
	{
		SmartClient,
		Administration,
		Service,
	}

	public enum WorkSpaceState
	{
		Normal,
	}

	public enum Mode
	{
		SmartFinder,
	}

	public class ServerId
	{
		public ServerId(string serverType, string host, int port, Guid id)
		{
		}
	}

	public class FQID
	{
		public FQID(ServerId serverId)
		{
		}

		public Guid ObjectId { get; set; }

		public Guid Kind { get; set; }
	}

	/// <summary>
	/// Kinds of the host's own items.
	/// </summary>
	public static class Kind
	{
		public static readonly Guid Camera = new Guid("5135BA21-F1DC-4321-806A-6CE2017343C0");
	}

	/// <summary>
	/// A configuration item: a name and text properties.
	/// </summary>
	public class Item
	{
		public Item(FQID fqid, string name)
		{
			this.FQID = fqid;
			this.Name = name;
		}

		public FQID FQID { get; private set; }

		public string Name { get; set; }

		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

		/// <summary>
		/// Whether a property key contains the text (any key for an empty text).
		/// </summary>
		public bool Contains(string key)
		{
			return this.Properties.Keys.Any(k => k.Contains(key));
		}
	}

	/// <summary>
	/// The plug-ins' stored items, per plug-in id and kind.
	/// </summary>
	public class Configuration
	{
		private static Configuration _instance;

		private readonly XDocument _store;

		private Configuration()
		{
			this._store = File.Exists(FileName) ? XDocument.Load(FileName) : new XDocument(new XElement("Items"));
		}

		public static Configuration Instance
		{
			get { return _instance ?? (_instance = new Configuration()); }
		}

		private static string FileName
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VideoOS.Platform", "Configuration.xml"); }
		}

		public void SaveItemConfiguration(Guid pluginId, Item item)
		{
			XElement element = new XElement("Item",
				new XAttribute("plugin", pluginId), new XAttribute("kind", item.FQID.Kind), new XAttribute("id", item.FQID.ObjectId), new XAttribute("name", item.Name ?? string.Empty),
				item.Properties.Select(p => new XElement("Property", new XAttribute("key", p.Key), p.Value == null ? null : new XAttribute("value", p.Value))));
			// A stored item is replaced where it stands, so the items keep their order.
			XElement stored = this.Find(pluginId, item.FQID.Kind, item.FQID.ObjectId).FirstOrDefault();
			if (stored != null)
			{
				stored.ReplaceWith(element);
			}
			else
			{
				this._store.Root.Add(element);
			}
			this.Write();
		}

		public void DeleteItemConfiguration(Guid pluginId, Item item)
		{
			this.Find(pluginId, item.FQID.Kind, item.FQID.ObjectId).Remove();
			this.Write();
		}

		public List<Item> GetItemConfigurations(Guid pluginId, Item parent, Guid kind)
		{
			return this.Find(pluginId, kind, null).Select(ToItem).ToList();
		}

		public Item GetItemConfiguration(Guid pluginId, Guid kind, Guid objectId)
		{
			return this.Find(pluginId, kind, objectId).Select(ToItem).FirstOrDefault();
		}

		/// <summary>
		/// An item of the host's own, such as a camera; the stand-in host has none.
		/// </summary>
		public Item GetItem(Guid objectId, Guid kind)
		{
			return null;
		}

		private IEnumerable<XElement> Find(Guid pluginId, Guid kind, Guid? objectId)
		{
			return this._store.Root.Elements("Item").Where(e => (Guid)e.Attribute("plugin") == pluginId && (Guid)e.Attribute("kind") == kind
				&& (objectId == null || (Guid)e.Attribute("id") == objectId)).ToList();
		}

		private static Item ToItem(XElement element)
		{
			Item item = new Item(new FQID(new ServerId("NA", "localhost", 80, Guid.Empty)) { ObjectId = (Guid)element.Attribute("id"), Kind = (Guid)element.Attribute("kind") }, (string)element.Attribute("name"));
			foreach (XElement property in element.Elements("Property"))
			{
				item.Properties[(string)property.Attribute("key")] = (string)property.Attribute("value");
			}
			return item;
		}

		private void Write()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			this._store.Save(FileName);
		}
	}

	public class EnvironmentManager
	{
		public static EnvironmentManager Instance { get; } = new EnvironmentManager();

		/// <summary>
		/// Set by whoever plays the host.
		/// </summary>
		public EnvironmentType EnvironmentType { get; set; }

		public Mode Mode { get; set; }

		public void Log(bool isError, string source, string text)
		{
			Console.Error.WriteLine((isError ? "ERROR " : string.Empty) + source + ": " + text);
		}

		public void SendMessage(Message message, FQID destination)
		{
		}
	}

	public class ClientControl
	{
		public static ClientControl Instance { get; } = new ClientControl();

		public FQID GeneratePlaybackController()
		{
			return new FQID(new ServerId("NA", "localhost", 80, Guid.Empty)) { ObjectId = Guid.NewGuid() };
		}

		public void ReleasePlaybackController(FQID fqid)
		{
		}
	}

	/// <summary>
	/// The plug-in's description, which the host loads.
	/// </summary>
	public abstract class PluginDefinition
	{
		public abstract Guid Id { get; }

		public abstract string Name { get; }

		public virtual Guid SharedNodeId { get { return Guid.Empty; } }

		public virtual string SharedNodeName { get { return string.Empty; } }

		public virtual Image Icon { get { return null; } }

		public virtual string Manufacturer { get { return string.Empty; } }

		public virtual string VersionString { get { return string.Empty; } }

		public virtual List<WorkSpacePlugin> WorkSpacePlugins { get { return new List<WorkSpacePlugin>(); } }

		public virtual List<ViewItemPlugin> ViewItemPlugins { get { return new List<ViewItemPlugin>(); } }

		public virtual List<WorkSpaceToolbarPlugin> WorkSpaceToolbarPlugins { get { return new List<WorkSpaceToolbarPlugin>(); } }

		public virtual List<ItemNode> ItemNodes { get { return new List<ItemNode>(); } }

		public abstract void Init();

		public abstract void Close();

		public virtual System.Windows.Forms.UserControl GenerateUserControl()
		{
			return null;
		}
	}
}
