using System;
using Lorbefen.MediaGis.Core;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Represents a single layer that can be imported. Features an import property
	/// that user modifies if she / he wants only a subset of imported layers.
	/// </summary>
	public class ImportLayer
	{
		#region Fields

		private string _sourceLayerName;

		/// <summary>
		/// Every layer is imported unless the user clears this flag.
		/// </summary>
		private bool _import = true;

		#endregion

		#region Properties

		/// <summary>
		/// Original name of the layer in the source file
		/// </summary>
		public string SourceLayerName
		{
			get
			{
				return _sourceLayerName;
			}
			set
			{
				_sourceLayerName = value;
			}
		}

		/// <summary>
		/// The user-settable flag
		/// </summary>
		public bool Import
		{
			get
			{
				return _import;
			}
			set
			{
				_import = value;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// SourceLayerName stays null until set.
		/// </summary>
		public ImportLayer()
		{
			
		}
		#endregion
		
	}


	/// <summary>
	/// Used by DBMS Import to create layers, when needed, and decide which file 
	/// layers should be imported
	/// </summary>
	/// <param name="layerName">Name of the layer</param>
	/// <param name="columns">The columns of the layer (when applicable)</param>
	/// <param name="layer">The layer can be returned by the event issuer</param>
	public class CreateLayerEventArgs : EventArgs
	{
		#region Fields

		private string _layerName;

		private DBColumnCollection _columns;

		private Layer _layer;

		#endregion

		#region Properties

		public string LayerName
		{
			get
			{
				return _layerName;
			}
		}

		/// <summary>
		/// Exposes the columns passed as columns under the name Fields.
		/// </summary>
		public DBColumnCollection Fields
		{
			get
			{
				return _columns;
			}
		}

		/// <summary>
		/// The only settable member, so a listener that creates or finds the layer hands it back
		/// through this property.
		/// </summary>
		public Layer Layer
		{
			get
			{
				return _layer;
			}
			set
			{
				_layer = value;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Columns and layer are stored as passed and may be null.
		/// </summary>
		public CreateLayerEventArgs(string layerName, DBColumnCollection columns, Layer layer)
		{
			_layerName = layerName;
			_columns = columns;
			_layer = layer;
		}
		#endregion
	}

	/// <summary>
	/// Issued when a major import error is caught. The Importer will Dispose itself after it issues
	/// this event, so the listener should complete all required cleaning operations in the event reaction logic.
	/// It is recommended that the listener skip all time-consuming operations in the event reaction logic., 
	/// </summary>
	public class ImportErrorEventArgs : EventArgs
	{
		#region Fields

		private Exception _Exception;

		#endregion

		#region Properties

		public Exception Exception
		{
			get
			{
				return _Exception;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// The exception is stored as passed; nothing here checks for null.
		/// </summary>
		public ImportErrorEventArgs(Exception exception)
		{
			_Exception = exception;
		}
		#endregion
	}
}
