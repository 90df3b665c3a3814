using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// A control to display samples for Color Ranges, Unique Color Sets, Serie of Symbols,
	/// Serie of Color Widths.
	/// </summary>
	[
	ToolboxBitmap(typeof(ResFinder), "Bitmaps256.RendererSample.bmp"), 
	ToolboxItem(true)
	]	
	public class RendererSample : System.Windows.Forms.Control
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region UI
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
					components.Dispose();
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

		#endregion //UI

		private Lorbefen.MediaGis.Core.Renderers _renderers = new Lorbefen.MediaGis.Core.Renderers();
		private BorderStyle borderStyle = BorderStyle.Fixed3D;

		/// <summary>
		/// RendererSample constructor.
		/// </summary>
		public RendererSample()
		{
			InitializeComponent();
			Init();
		}

		#region Painting

		/// <summary>
		/// Fires a OnPaint event.
		/// </summary>
		/// <param name="pe">A System.Windows.Forms.PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// The renderers are drawn one after another into the same rectangle, so later samples
			// paint over earlier ones.
			if (_renderers != null)
			{
				for(int i = 0; i < _renderers.Count; i++)
				{
					Lorbefen.MediaGis.Core.BaseRenderer renderer = _renderers[i];
					Rectangle rect = ClientRectangle;
					// Inflate by a positive Padding grows the rectangle past the client area
					// instead of shrinking it.
					rect.Inflate(Padding.Size.Width, Padding.Size.Height);
					renderer.DrawSample(pe.Graphics, rect, BackColor);
				}
			}
			else
			{
				// Only reached when the collection is null, which the readonly field and its
				// initializer never allow.
				using(Brush b = new SolidBrush(BackColor))
				{
					pe.Graphics.FillRectangle(b, ClientRectangle);
				}
			}

			base.OnPaint(pe);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the Renderers to display at sample.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Lorbefen.MediaGis.Core.Renderers Renderers
		{
			get { return _renderers; }
		}

		
		
		#endregion
				
		private void Init()
		{	
			BackColor = SystemColors.Window;
			TabStop = false;
		}

		/// <summary>
		/// Gets or sets the border style for this control.
		/// </summary>
        [DefaultValue(BorderStyle.Fixed3D)]
        [Description("The border style configuration for this control.")]
        public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				// Border bits live in the window styles, so the handle must be recreated for
				// CreateParams to be read again.
				RecreateHandle();
				Invalidate();
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
                CreateParams cp = base.CreateParams;
				switch(borderStyle)
				{
					case BorderStyle.FixedSingle:
						// Style bit for a single-line border. None adds no bit.
						cp.Style |= 0x00800000; //WS_BORDER
						break;
					case BorderStyle.Fixed3D:
						// Extended style bit for a sunken 3D edge.
						cp.ExStyle |= 0x00020000; //WS_EX_CLIENTEDGE
						break;
				}
				return cp;
			}
		}

	}
}
