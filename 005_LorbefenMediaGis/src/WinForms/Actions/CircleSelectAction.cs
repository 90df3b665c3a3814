/*
 * Lets the user select features with a circle set by two left clicks: the first fixes the center,
 * the second fixes the radius and runs a polygon selection over SelectedLayers, filtered by
 * FilterExpression. Between the clicks, each mouse move rebuilds a 37-point polygon that
 * approximates the circle and hands it to the rubber list. Each paint also re-adds it to the
 * painting control. The flag centerDefined switches the handlers between these two phases. Escape
 * ends the action, and typed real-number commands go to AddParsedPoints.
 */
using System;
using System.ComponentModel;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>
	/// Action to select features with a circular feature.
	/// </summary>
	[ToolboxItem(false)]
	public class CircleSelectAction : Lorbefen.MediaGis.WinForms.Action
	{		
		/// <summary>
		/// Circle approximation that is drawn as the rubber band and also passed to the selection;
		/// SetCurrentPoint rebuilds it in place.
		/// </summary>
		private Lorbefen.MediaGis.Core.PolygonShape polygon;
		private Lorbefen.MediaGis.Core.PointReal center;
		/// <summary>
		/// True between the first and second click; center only holds a meaningful value while this
		/// is set.
		/// </summary>
		private bool centerDefined;
	
		private Lorbefen.MediaGis.Core.StringList	_SelectedLayers = new Lorbefen.MediaGis.Core.StringList();
		private string _FilterExpression = string.Empty;
	
		/// <summary>
		/// CircleSelectAction constructor.
		/// </summary>
		public CircleSelectAction()
		{
			InitializeComponent();
			Init();
		}

		//
		// Required designer variable.
		//
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// CircleSelectAction constructor.
		/// </summary>
		/// <param name="container">The container where the Action will be placed.</param>
		public CircleSelectAction(System.ComponentModel.IContainer container)
		{
			// Adding to the container before designer setup lets the container dispose this action
			// along with its other components.
			container.Add(this);
			InitializeComponent();
			Init();
		}


		private void Init()
		{
			CanBeSuspended = false;
			MouseDrawElements = Lorbefen.MediaGis.Core.MouseDrawElements.CrossHair;
			polygon = new Lorbefen.MediaGis.Core.PolygonShape(1);
			MouseDown += new Lorbefen.MediaGis.Core.MouseEventHandler2D(MyMouseDown);
			MouseMove += new Lorbefen.MediaGis.Core.MouseEventHandler2D(MyMouseMove);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(MyKeyPress);
			Paint += new System.Windows.Forms.PaintEventHandler(MyPaint);
			ActionDoCommand += new ActionDoCommandEventHandler(myActionDoCommand);
			Cursor = System.Windows.Forms.Cursors.Hand;
			Caption = Lorbefen.MediaGis.StringManager.Strings.CircleSelAction_ClickCenter;
		}

		private void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
		{
			Lorbefen.MediaGis.Core.ParsedData parsed = Commander.ParseUserCommand(e.Command);
			// A null parse means the text was not understood, so Handled is left as it came in.
			if(parsed == null)
				return;

			// Only real-number input is consumed, and the current phase is passed along with it.
			if(parsed.Command == Lorbefen.MediaGis.Core.InputType.Real)
				e.Handled = AddParsedPoints(parsed, centerDefined);
		}

		
		/// <summary>
		/// An array containing the name of the Layers to use for selection.
		/// </summary>
		public Lorbefen.MediaGis.Core.StringList SelectedLayers
		{
			get { return _SelectedLayers; }
		}

		/// <summary>
		/// An expression that will be used for filtering the layers while selecting.
		/// </summary>
		public string FilterExpression
		{
			get { return _FilterExpression; }
			set { _FilterExpression = value; }
		}

		private void SetCurrentPoint(Lorbefen.MediaGis.Core.PointReal Pt)
		{
			polygon.Points.Clear();
			double RadiusDistance = Lorbefen.MediaGis.Core.Globals.Dist2D(center, Pt);
			double angle = 0;
			double delta = 10;
			// Angles 0, 10, ... 360 inclusive give 37 points, and the last repeats the first so
			// the ring closes; center (0,0) with Pt (5,0) gives (5,0), (4.92,0.87), ... (5,0). If
			// Pt equals center, every point collapses onto it.
			while (angle <= 360)
			{
				double RadiansAngle = (angle * Math.PI) / 180;
				polygon.Points.Add(new Lorbefen.MediaGis.Core.PointReal(
					center.X + RadiusDistance * Math.Cos(RadiansAngle),
					center.Y + RadiusDistance * Math.Sin(RadiansAngle)));
				angle = angle + delta;
			}
		}


		private void MyMouseDown(object sender, Lorbefen.MediaGis.Core.MouseEventArgs2D e)
		{
			if((e.Button & System.Windows.Forms.MouseButtons.Left) == 0) 
				return;
			if (!centerDefined)
			{
				center = Commander.CurrentPoint;
				centerDefined = true;
				// Pt equals center here, so the polygon starts as a zero-radius ring.
				SetCurrentPoint(center);
				Commander.Add2RubberListAll(polygon, false, false, false);
				Caption = Lorbefen.MediaGis.StringManager.Strings.CircleSelAction_ClickCenter;
			}
			else
			{
				// Recomputes from the final click so the selection uses this exact radius, not the
				// last mouse-move position.
				SetCurrentPoint(Commander.CurrentPoint);
				DoPolygonSelect(polygon, _SelectedLayers, _FilterExpression);
				Caption = Lorbefen.MediaGis.StringManager.Strings.CircleSelAction_ClickCenter;
				// Back to phase one; with the flag cleared, MyPaint stops re-adding the circle on
				// the repaint that follows.
				centerDefined = false;
				Commander.FocusedMapControl.Invalidate();
			}

		}

		private void MyMouseMove(object sender, Lorbefen.MediaGis.Core.MouseEventArgs2D e)
		{
			// Moves before a center is chosen draw nothing.
			if (!centerDefined) return;
			SetCurrentPoint(Commander.CurrentPoint);
			Commander.Add2RubberListAll(polygon, false, false, false);
		}

		private void MyKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
			{
				Finished = true;
			}
		}

		private void MyPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// While a center is defined, each repaint re-adds the circle to the painting control's
			// rubber list.
			if(centerDefined)
			{
				(sender as Lorbefen.MediaGis.WinForms.BaseMapControl).GraphicMaster.Add2RubberList(polygon, false, false, false);
			}
		}
		
		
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

	}
}
