// Stand-in for the host SDK's smart-client side (VideoOS.Platform.Client, .Data, .Messaging): plain
// WPF controls with the called members; the stand-in plays no video.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Controls;

namespace VideoOS.Platform.Client
{
	public abstract class ViewItemManager
	{
		protected ViewItemManager(string name)
		{
		}

		public virtual ViewItemWpfUserControl GenerateViewItemWpfUserControl()
		{
			return null;
		}
	}

	public class ViewItemWpfUserControl : UserControl
	{
	}

	public abstract class ViewItemPlugin
	{
		public abstract Guid Id { get; }

		public abstract string Name { get; }

		public abstract ViewItemManager GenerateViewItemManager();
	}

	public abstract class SidePanelPlugin
	{
	}

	/// <summary>
	/// The layout of a workspace and the view items placed in it.
	/// </summary>
	public class ViewAndLayoutItem
	{
		public Rectangle[] Layout { get; set; }

		public string Name { get; set; }

		public void InsertViewItemPlugin(int index, ViewItemPlugin plugin, Dictionary<string, string> properties)
		{
		}
	}

	public abstract class WorkSpacePlugin
	{
		public abstract Guid Id { get; }

		public abstract string Name { get; }

		public virtual bool IsSetupStateSupported { get { return false; } }

		public ViewAndLayoutItem ViewAndLayoutItem { get; } = new ViewAndLayoutItem();

		public abstract void Init();

		public abstract void Close();

		/// <summary>
		/// Loads the workspace's stored layout; the stand-in host stores none.
		/// </summary>
		protected void LoadProperties(bool createIfMissing)
		{
		}
	}

	public class WorkSpaceToolbarPlaceDefinition
	{
		public List<Guid> WorkSpaceIds { get; set; } = new List<Guid>();

		public List<WorkSpaceState> WorkSpaceStates { get; set; } = new List<WorkSpaceState>();
	}

	public abstract class WorkSpaceToolbarPlugin
	{
		public abstract Guid Id { get; }

		public abstract string Name { get; }

		public WorkSpaceToolbarPlaceDefinition WorkSpaceToolbarPlaceDefinition { get; } = new WorkSpaceToolbarPlaceDefinition();

		public abstract void Init();

		public abstract void Close();

		public abstract WorkSpaceToolbarPluginInstance GenerateWorkSpaceToolbarPluginInstance();
	}

	public abstract class WorkSpaceToolbarPluginInstance
	{
		public string Title { get; set; }

		public abstract void Init(Item window);

		public abstract void Activate();

		public abstract void Close();
	}

	/// <summary>
	/// Shows a camera's video; the stand-in shows none.
	/// </summary>
	public class ImageViewerWpfControl : UserControl
	{
		public FQID CameraFQID { get; set; }

		public FQID PlaybackControllerFQID { get; set; }

		public Guid StreamId { get; set; }

		public bool Selected { get; set; }

		public bool EnableDigitalZoom { get; set; }

		public bool MaintainImageAspectRatio { get; set; }

		public bool EnableVisibleHeader { get; set; }

		public bool EnableVisibleCameraName { get; set; }

		public bool EnableVisibleLiveIndicator { get; set; }

		public bool EnableVisibleTimestamp { get; set; }

		public void Initialize()
		{
		}

		public void Connect()
		{
		}

		public void Disconnect()
		{
		}

		public void StartBrowse()
		{
		}

		public void Close()
		{
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// The frame shown, at the control's size; blank, as the stand-in plays no video.
		/// </summary>
		public Bitmap GetCurrentDisplayedImageAsBitmap()
		{
			return new Bitmap(Math.Max(1, (int)this.ActualWidth), Math.Max(1, (int)this.ActualHeight));
		}
	}

	public class PlaybackWpfUserControl : UserControl
	{
		public void SetCameras(List<FQID> cameras)
		{
		}

		public void Init(FQID playbackControllerFQID)
		{
		}

		public void SetEnabled(bool enabled)
		{
			this.IsEnabled = enabled;
		}
	}
}

namespace VideoOS.Platform.Data
{
	public class DataType
	{
		public Guid Id { get; set; }
	}

	/// <summary>
	/// The streams of a camera; the stand-in host gives each camera one.
	/// </summary>
	public class StreamDataSource
	{
		private readonly Item _camera;

		public StreamDataSource(Item camera)
		{
			this._camera = camera;
		}

		public List<DataType> GetTypes()
		{
			return new List<DataType> { new DataType { Id = this._camera.FQID.ObjectId } };
		}
	}
}

namespace VideoOS.Platform.Messaging
{
	public class Message
	{
		public Message(string messageId, object data)
		{
		}
	}

	public static class MessageId
	{
		public static class SmartClient
		{
			public const string PlaybackCommand = "SmartClient.PlaybackCommand";
		}

		public static class System
		{
			public const string ModeChangeCommand = "System.ModeChangeCommand";
		}
	}

	public class PlaybackCommandData
	{
		public string Command { get; set; }

		public global::System.DateTime DateTime { get; set; }
	}
}
