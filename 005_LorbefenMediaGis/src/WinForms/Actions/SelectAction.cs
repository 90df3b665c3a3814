/*
 * Selects features on the focused map either by shift-clicking one feature or by a window spanned
 * by two left clicks. selMode switches between picking and window mode. In picking mode, a
 * shift-click that finds a shape adds it to the selection; any other left click fixes the first
 * corner and enters window mode. In window mode, mouse moves drag the opposite corner of the
 * rubber frame, and the next left click selects inside the reordered rectangle, with the drag
 * direction choosing the group mode, then returns to picking. Return or Escape ends the action.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>
	/// SelectAction performs selection operations.
	/// Operations :
	/// 1) "picking" : an entity is selected or deselected (depending on user preference) : <Click>
	/// 2) enclosed zone : all entities having their BondingRectangle inside (clock) or outside (counter clock) are affected by selection : <Alt><Click + Move + Click>
	/// 3) "aiming" : the first crossed feature is added to the selection : <Shift><Click>
	/// </summary>
	[ToolboxItem(false)]
	public class SelectAction : Action
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Search tolerance passed to FindShape for shift-clicks; it defaults to the preference
		/// aperture width.
		/// </summary>
		int				aperture;
		/// <summary>
		/// Closed five-point rubber rectangle; the fifth point repeats the first.
		/// </summary>
		PolylineShape	frame;
		int				currentIndex;
		SelectionMode	selMode;
		/// <summary>
		/// The two window corners in click order; index 0 holds the first click.
		/// </summary>
		PointReal[]		usedPts;

		public SelectAction()
		{
			InitializeComponent();
			Init();
		}


		public SelectAction(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Init();
		}

		void Init()
		{
			usedPts		=new PointReal[2];
			CanBeSuspended = false;
			Aperture = Globals.Preferences.ApertureWidth;	// default
			MouseDrawElements = MouseDrawElements.AccuDraw | MouseDrawElements.Cross;
			frame = new PolylineShape(new PointReal[]{PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty});
			this.frame.PenStyle.Thickness = Globals.Preferences.RubberPenWeight;

			MouseDown+=new MouseEventHandler2D(MyMouseDown);
			MouseMove+=new MouseEventHandler2D(MyMouseMove);
			KeyPress+=new System.Windows.Forms.KeyPressEventHandler(MyKeyPress);
			this.Paint +=new System.Windows.Forms.PaintEventHandler(MyPaint);

			this.Caption = Strings.SelectAction_ClickShape;
			this.Cursor = GlobalResources.crDrawCross;
		}

		StringList _SelectedLayers = new StringList();	// Layer::Name

		public StringList SelectedLayers
		{
			get { return _SelectedLayers; }
		}

		string _FilterExpression = string.Empty;

		public string FilterExpression
		{
			get 
			{
				return _FilterExpression;
			}
			set { _FilterExpression = value; }
		}

		public int Aperture
		{
			get{return aperture;}
			set{aperture = value;}
		}

		/// <summary>
		/// Sets the corner at currentIndex and copies it into any later corner, so right after the
		/// first click both corners coincide and the frame is a single point. For example, corners
		/// (0,0) and (4,2) give the frame (0,0),(0,2),(4,2),(4,0),(0,0). Outside window mode
		/// nothing changes.
		/// </summary>
		void SetCurrentPoint(Grapher Grapher, PointReal Pt)
		{
			if (selMode == SelectionMode.Window) // WINDOW
			{
				usedPts[currentIndex] = Pt;
				
				int i;
				for (i=currentIndex+1; i<2; i++)
				{
					usedPts[i] = Pt;
				}
				PointReal p0 = usedPts[0];
				PointReal p1 = usedPts[1];
				this.frame.Points[0] = p0;
				this.frame.Points[1] = new PointReal(p0.X,p1.Y);
				this.frame.Points[2] = p1;
				this.frame.Points[3] = new PointReal(p1.X,p0.Y);
				this.frame.Points[4] = p0;
			}
		}

		void MyMouseDown(object sender,MouseEventArgs2D e)
		{
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0)
				return;

			if(selMode == SelectionMode.Picking)
			{
				PointReal Pt = this.Commander.CurrentPoint;
				bool withShift = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0;
				bool shapeFound = false;
				Layer ol = null;
				int oid = 0;
				// Without Shift no search runs and shapeFound stays false, so the click falls
				// through to starting a window.
				if(withShift)
				{
					int VertIdx;
					shapeFound = this.Commander.FocusedMapControl.GraphicMaster.FindShape(
						Pt.X, 
						Pt.Y, 
						Aperture, 
						string.Empty, 
						out ol, 
						out oid, 
						out VertIdx, 
						null,
						false, 
						_SelectedLayers);
				}
				if(withShift)
				{
					if(shapeFound)
					{
						this.Commander.FocusedMapControl.Selection.Add(ol, oid);
						this.Commander.FocusedMapControl.Selection.RepaintSelectionArea();
						return;
					}
				}
				// Window
				selMode = SelectionMode.Window;
				Pt = this.Commander.CurrentPoint;
				currentIndex = 0;
				// Index 0 gets the first corner and both slots are filled; switching to 1 lets
				// moves and the next click drive the opposite corner.
				SetCurrentPoint(this.Commander.FocusedMapControl.Grapher, Pt);
				currentIndex = 1;
				this.Caption = Strings.SelectAction_OtherCorner;
				this.Commander.Add2RubberListAll(frame,false,false,false);
				this.Commander.InvalidateAll();
			}
			else // won't be done if 1st MouseClick was an OSnap		(selMode == SelectionMode.Window)
			{
				PointReal Pt = this.Commander.CurrentPoint;
				SetCurrentPoint(this.Commander.FocusedMapControl.Grapher, Pt);

				RectReal selRect;
				selRect.Emin = this.usedPts[0];
				selRect.Emax = this.usedPts[1];
				// ReorderRect2D gives the selection a normalized rectangle whatever the drag
				// direction, while usedPts keeps the click order that picks the mode.
				selRect = Globals.ReorderRect2D(selRect);

				bool withAlt = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) != 0;

				RectReal invalidRect = RectReal.Empty;

				bool areaFound = false;
				// A rightward drag (second X larger) selects with ModeSurface, any other uses
				// ModeBorder; the negated Alt state is passed on.
				areaFound = this.Commander.FocusedMapControl.GraphicMaster.SelectInFrame(
					selRect, 
					(usedPts[1].X > usedPts[0].X ? GroupMode.ModeSurface : GroupMode.ModeBorder), 
					ref invalidRect, 
					_SelectedLayers, 
					!withAlt,
					_FilterExpression);
				if(areaFound)
				{
					// Only the area reported back in invalidRect is repainted.
					this.Commander.FocusedMapControl.RepaintRect(invalidRect, false);
				}
				selMode = SelectionMode.Picking;
			}
		}

		void MyMouseMove(object sender,MouseEventArgs2D e)
		{
			if (selMode == SelectionMode.Window)
			{
				// Problem : timer
				PointReal Pt = this.Commander.CurrentPoint;
				SetCurrentPoint(this.Commander.FocusedMapControl.Grapher, Pt);
				
				// The frame style mirrors the mode the second click will use: solid for a
				// rightward drag, dashed otherwise.
				if (usedPts[1].X > usedPts[0].X)
				{
					this.frame.PenStyle.Style = LineStyle.Solid;
				}
				else
				{
					this.frame.PenStyle.Style = LineStyle.UseDashStyle;
					this.frame.PenStyle.DashStyle = DashStyle.Dash;
				}

				this.Commander.Add2RubberListAll(frame);

				this.Commander.InvalidateAll();
			}
		}

		void MyKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return) ||  
				e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
			{
				Finished = true;
				e.Handled = true;
			}
		}

		void MyPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Adds the frame again on each paint of a map so the rubber rectangle survives redraws
			// while a window is open.
			if(selMode == SelectionMode.Window)
			{
				(sender as BaseMapControl).GraphicMaster.Add2RubberList(frame,false,false,false);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
