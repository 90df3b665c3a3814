/*
 * Provides a two-click pan tool for the focused map control. The first left click stores the start
 * point in both ends of a two-point rubber line. Mouse moves then drag its end point, and the
 * second left click pans the map by start minus end. The handlers share _Line and _CurrentIndex.
 * The action also supplies a blue arrow-headed rubber pen through a global Preferences event, and
 * unhooks it when the action is finalized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;


namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>
	/// Panning-Action.	
	/// </summary>
	[ToolboxItem(false)]
	public class PanningAction:Action
	{
		#region ########### private fields ###########
		
		/// <summary>
		/// Designer container created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private PolylineShape _Line;
		/// <summary>
		/// 0 while waiting for the start click and 1 while waiting for the end click; MouseMove
		/// also uses it as the index of the point it updates.
		/// </summary>
		private Int32 _CurrentIndex;

		#endregion ######## end of private fields ########

		#region ######### dispose and InitializeComponent ########
		
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode fï¿½r die DesignUnterstï¿½tzung. 
		/// Der Inhalt der Methode mit dem ï¿½Cod-EditorÏ nicht geï¿½ndert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion ########## end of dispose and InitializeComponent #########
	
		#region ############# constructors ################

		/// <summary>
		/// Constructor
		/// </summary>
		public PanningAction()
		{
			InitializeComponent();
			Init();
		}
	
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="container">IContainer-Object</param>
		public PanningAction(IContainer container)
		{
			// Registers this action with the given container before the normal initialization
			// runs.
			container.Add(this);
			InitializeComponent();
			Init();
		}
		#endregion ########## end of constructors ##########
	
		#region ########### private void Init() ############
		private void Init()
		{
			CanBeSuspended = false;
			// Both points start invalid, so MouseMove ignores movement until a start point is set.
			_Line = new PolylineShape(new PointReal[]{PointReal.Invalid, PointReal.Invalid});
			// Subscribes to a global event, which keeps a reference to this action until
			// PanningAction_Finalized removes it.
			Globals.Preferences.CreateCustomRubberPen +=new CreateRubberPenEventHandler(Preferences_CreateCustomRubberPen);
			MouseDown+=new MouseEventHandler2D(PanningAction_MouseDown);
			MouseMove+=new MouseEventHandler2D(PanningAction_MouseMove);
			Paint+=new PaintEventHandler(PanningAction_Paint);
			KeyPress+=new KeyPressEventHandler(MyKeyPress);
			Finalized+=new EventHandler(PanningAction_Finalized);
			Cursor = GlobalResources.crDrawCross;
			Caption = Strings.PanAction_FromPoint;
		}

		#endregion ######## end of private void Init() ########
		#region ############# event handler #############
		private void Preferences_CreateCustomRubberPen(object sender, CreateRubberPenEventArgs e)
		{
			Pen aPen = new Pen(System.Drawing.Color.Blue);
			BaseMapControl aMapControl = this.Commander.FocusedMapControl;

			if (aMapControl!=null)
			{
				// Converts 4 points to pixels; without a focused map control the pen keeps its
				// default width.
				aPen.Width = aMapControl.GraphicMaster.Grapher.PointsToPixelsY(4);
			}

			aPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			e.RubberPen = aPen;
		}

		private void PanningAction_Finalized(object sender, EventArgs e)
		{
			Globals.Preferences.CreateCustomRubberPen -=new CreateRubberPenEventHandler(Preferences_CreateCustomRubberPen);
		}
	
		/// <summary>
		/// ends the pan-action if Escape is pressed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyKeyPress(object sender, KeyPressEventArgs e)
		{
			// Compares with the Escape character code, 27.
			if (e.KeyChar==Convert.ToChar(Keys.Escape))
			{
				Finished = true;
			}
		}

		/// <summary>
		/// stores the coords of the first and then the second mouse-down-event to start panning with these parameters
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PanningAction_MouseDown(object sender, MouseEventArgs2D e)
		{
			// Clicks without the left button are ignored.
			if ((e.Button & MouseButtons.Left)==0)
			{
				return;
			}

			if(this._CurrentIndex==0)
			{
				// Both ends get the start point, so the rubber line begins with zero length.
				_Line.Points[0] = this.Commander.CurrentPoint;
				_Line.Points[1] = this.Commander.CurrentPoint;
				_CurrentIndex++;
				this.Commander.FocusedMapControl.GraphicMaster.Add2RubberList(_Line);
				Caption = Strings.PanAction_ToPoint;
			}
			else if (_CurrentIndex == 1)
			{
				// Resets first, so the next click starts a new pan.
				_CurrentIndex = 0;
				_Line.Points[1] = this.Commander.CurrentPoint;
								
				// Equal minimum and maximum bounds mean both points coincide, and no zero pan is
				// sent.
				if (_Line.Bounds.Emin.X != _Line.Bounds.Emax.X ||
					_Line.Bounds.Emin.Y != _Line.Bounds.Emax.Y)
				{
					// Offset is start minus end: a start of (10,5) and an end of (13,7) give
					// Panning(-3,-2).
					this.Commander.FocusedMapControl.Panning(_Line.Points[0].X - _Line.Points[1].X,
						_Line.Points[0].Y - _Line.Points[1].Y,
						this.Commander.UseRepaintThread);
				}
				Caption = Strings.PanAction_FromPoint;
			}
		}

		private void PanningAction_MouseMove(object sender, MouseEventArgs2D e)
		{
			if (_Line.Points[0].IsInvalid() || _CurrentIndex < 1)
			{
				return;
			}
	
			PointReal aCurrentPoint = this.Commander.CurrentPoint;

			// With _CurrentIndex at 1, this moves the end point to the cursor.
			_Line.Points[_CurrentIndex] = aCurrentPoint;
			this.Commander.FocusedMapControl.GraphicMaster.Add2RubberList(_Line);
		}

		private void PanningAction_Paint(object sender, PaintEventArgs e)
		{
			if (_Line != null && _CurrentIndex > 0)
			{
				// Adds the line to the rubber list again on every paint while a start point is
				// set.
				this.Commander.FocusedMapControl.GraphicMaster.Add2RubberList(_Line);
			}
		}
		#endregion ######## end of event handler ##########
	}
}
