using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms {
	/// <summary>
	/// This component is the base class for all the file Import/Export components.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseImportFile : Component
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Keys for the component's Events list; handlers are stored only when attached, so unused
		/// events cost no field.
		/// </summary>
		static readonly private object FileProgressEventKey = new object();
		static readonly private object ConvertEventKey = new object();
		public BaseImportFile() : base()
		{
			InitializeComponent();
		}
		public BaseImportFile(IContainer container) : base()
		{
			// Registering with the container means it disposes this component along with the form.
			container.Add(this);
			InitializeComponent();
		}
		private Lorbefen.MediaGis.Core.DataSource dataSource;
		public Lorbefen.MediaGis.Core.DataSource DataSource
		{
			get
			{
				return dataSource;
			}
			set
			{
				if(dataSource != null)
				{
					// Unhook from the previous source before hooking the new one, so a replaced
					// source no longer holds this component alive or clears the field later.
					dataSource.Disposed -= new EventHandler(DataSourceDisposed);
				}
				if(value != null)
				{
					value.Disposed += new EventHandler(DataSourceDisposed);
				}
				dataSource = value;
			}
		}
		/// <summary>
		/// Drops the reference once the source is disposed, so DataSource reads null instead of
		/// returning a disposed object.
		/// </summary>
		private void DataSourceDisposed(object sender, EventArgs e)
		{
			dataSource = null;
		}
		string fileName = string.Empty;
		/// <summary>
		/// The file name to import/export.
		/// </summary>
		[Description("The file name to import/export.")]
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}
		string layerName;
		/// <summary>
		/// This is used only in export and is the name of the layer to export.
		/// </summary>
		[Description("This is used only in export and is the name of the layer to export.")]
		public string LayerName
		{
			get
			{
				return layerName;
			}
			set
			{
				layerName = value;
			}
		}
		/// <summary>
		/// This event is fired when the import is running.
		/// </summary>
		[Description("This event is fired when the import is running.")]
		public event FileProgressEventHandler FileProgress
		{
			add
			{
				Events.AddHandler(FileProgressEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(FileProgressEventKey, value);
			}
		}
		protected void OnFileProgress(string filename, int progress, int numshapes, int badshapes, ref bool cancontinue)
		{
			FileProgressEventHandler handler = Events[FileProgressEventKey] as FileProgressEventHandler;
			if(handler != null)
			{
				FileProgressEventArgs e = new FileProgressEventArgs(filename, progress, numshapes, badshapes, cancontinue);
				handler(this, e);
				// Handlers signal a stop by clearing CanContinue; the value is copied back so the
				// import loop sees it. With no handler, cancontinue keeps its incoming value.
				cancontinue = e.CanContinue;
			}
		}
		/// <summary>
		/// Lets callers skip building progress data when nobody listens.
		/// </summary>
		public bool OnIsFileProgress()
		{
			return (Events[FileProgressEventKey] as FileProgressEventHandler != null);
		}
		/// <summary>
		/// This event is fired to convert points to other coordinate system.
		/// </summary>
		[Description("This event is fired to convert points to other coordinate system.")]
		public event ConvertPointEventHandler ConvertPoint
		{
			add
			{
				Events.AddHandler(ConvertEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(ConvertEventKey, value);
			}
		}
		protected void OnConvert(ref PointReal pt)
		{
			ConvertPointEventHandler handler = Events[ConvertEventKey] as ConvertPointEventHandler;
			if(handler != null)
			{
				ConvertPointEventArgs e = new ConvertPointEventArgs( pt );
				handler(this, e);
				// The handler may replace the point; with no handler, pt is returned unchanged.
				pt = e.Point;
			}
		}
		/// <summary>
		/// Lets callers skip conversion work when no handler is attached.
		/// </summary>
		public bool OnIsConvert()
		{
			return (Events[ConvertEventKey] as ConvertPointEventHandler != null);
		}

	}
}
