/*
 * Implements an interactive measuring tool in which left clicks add vertices to one polyline and
 * the vertex at currentIndex follows the snapped cursor as a rubber point. The polyline is
 * published through Globals.GlobalTempShape from construction until the action is finalized. Mouse
 * moves push the live angle, axis distances, area and perimeter to the status bar, while clicks
 * and undo report the committed vertices through Commander.OnMeasureInfo. A right click, Return or
 * Escape ends the action by setting Finished.
 */
using System;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;
using System.ComponentModel;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
	public class MeasuresAction : Action
	{
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Committed vertices are at indices below currentIndex; the entry at currentIndex is the
        /// rubber point, and any later entries are kept equal to it.
        /// </summary>
        private BaseShape polyline;
        private int currentIndex;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base action
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))           
                components.Dispose();               
            base.Dispose(disposing);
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
        public MeasuresAction()
		{
            InitializeComponent();
			Init();
		}

        public MeasuresAction(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            Init();
        }

		/// <summary>
		/// Shared by both constructors so the shape, flags, handlers and cursor are set up the same
		/// way whether or not the action is hosted in a designer container.
		/// </summary>
		private void Init()
		{
			polyline = new PolylineShape(2);
			Globals.GlobalTempShape = polyline;

			CanDoOsnap = true;
			CanDoAccuDraw = true;
			MouseDrawElements = MouseDrawElements.Mouse | MouseDrawElements.AccuDraw;

			MouseDown += new MouseEventHandler2D(MyMouseDown);
			MouseMove += new MouseEventHandler2D(MyMouseMove);
			KeyPress += new KeyPressEventHandler(MyKeyPress);
			Paint += new PaintEventHandler(MyPaint);
			Finalized += new EventHandler(MyFinalize);
			ActionDoCommand += new ActionDoCommandEventHandler(myActionDoCommand);

			Cursor = GlobalResources.crDrawCross;
			Caption = Strings.PanAction_FromPoint;
		}

        /// <summary>
        /// Set the current point in the polyline
        /// </summary>
		private void SetCurrentPoint(PointReal Pt, bool Orto)
		{
			// Ortho is applied only from the second vertex, because it needs the previous vertex
			// as its reference.
			if( Orto && currentIndex > 0 )
			{
				Pt = Lorbefen.MediaGis.Core.Globals.ChangeToOrtogonal(polyline.Points[currentIndex-1], Pt);
			}
			// Grows the list when the rubber point moves past the last stored entry, e.g. Count 1
			// and currentIndex 1 gives Count 2.
			if( currentIndex > polyline.Points.Count-1 )
			{
				polyline.Points.SetCount(currentIndex+1);
			}
			polyline.Points[currentIndex] = Pt;
			// After an undo, entries left beyond currentIndex are collapsed onto the new point so
			// they add no length or area. With Count 3 and currentIndex 1, entries 1 and 2 both
			// become Pt.
			for( int I = currentIndex+1; I < polyline.Points.Count; I++ )
			{
				polyline.Points[I] = Pt;
			}
		}

        /// <summary>
        /// Show Area and Perimeter under mouse
        /// </summary>
        private void ShowAreaAndPerimeter()
        {
            // Copies only the committed vertices, so the rubber point does not affect the reported
            // values.
            PolylineShape c = new PolylineShape(polyline.Points.Count);
            for (int I = 0; I < currentIndex; I++)
            {
                c.Points.Add(polyline.Points[I]);
            }
            double Angle = 0;
            if (c.Points.Count > 1)
            {
                // Angle of the last committed segment, converted to degrees; it stays 0 with fewer
                // than two committed vertices.
                Angle = Globals.RadToDeg * Globals.Angle2D(c.Points[c.Points.Count - 2], c.Points[c.Points.Count - 1]);
            }
            double Result;
            double Perimeter; 
            string mask;
            BaseMapControl Focused = Commander.FocusedMapControl;
            double Area = c.Area;
            Perimeter = c.Perimeter;
            mask = Focused.DataSource.UnitsVerb();
            string.Format(Strings.MeasuresAction_Info, mask);

            // The perimeter is also passed as a converted Y value from the focused control's
            // Grapher.
            Result = Focused.Grapher.RealToPointsY(Perimeter);
            Commander.OnMeasureInfo(Area, Perimeter, Angle, Result);
        }

        /// <summary>
        /// Handle the mouse click event for the measurement intput.
        /// </summary>
		private void MyMouseDown(object sender, MouseEventArgs2D e)
		{
			// Any click without the left button is treated as Return, which ends the measurement.
			if( (e.Button & MouseButtons.Left) == 0 )
			{
				MyKeyPress(null, new KeyPressEventArgs(Convert.ToChar(System.Windows.Forms.Keys.Return)));
				return; 
			}

			PointReal Pt = Commander.GetSnappedPoint();
			SetCurrentPoint(Pt, Commander.UseOrto);
			if( currentIndex == 0 )
			{
				// The first vertex has no predecessor, so AccuDraw uses the point as both origin
				// and position.
				Commander.AccuDraw.UpdatePosition(Pt, Pt, false);
			}
			else
			{
				Commander.AccuDraw.UpdatePosition(polyline.Points[currentIndex-1], Pt, false);
			}
			// Advancing the index commits the clicked point; the next mouse move starts a new
			// rubber point after it.
			currentIndex++;

			Caption = Strings.PanAction_ToPoint;

            ShowAreaAndPerimeter();
		}//MyMouseDown

        /// <summary>
        /// Handle the mouse move intput and update the information
        /// </summary>
		private void MyMouseMove(object sender, MouseEventArgs2D e)
		{
			PointReal Pt = Commander.GetSnappedPoint();
			SetCurrentPoint(Pt, Commander.UseOrto);

			// The polyline is redrawn as rubber-band graphics on every map before the controls are
			// invalidated.
			Commander.Add2RubberListAll(polyline, false, false, false);
			Commander.InvalidateAll();

			if( currentIndex > 0 )
			{
				PointReal P1 = polyline.Points[currentIndex-1];
				PointReal P2 = polyline.Points[currentIndex];
				double dX = Math.Abs(P2.X-P1.X);
				double dY = Math.Abs(P2.Y-P1.Y);

				double Angle;
				double Area;
				double Perimeter;

				// When the cursor sits on the previous vertex, all readouts are reported as zero.
				if( dX == 0 && dY == 0 )
				{
					Angle = 0;
					Area = 0;
					Perimeter = 0;
				}
				else
				{
					Angle = Globals.RadToDeg * Globals.Angle2D(P1, P2);
					// Unlike ShowAreaAndPerimeter, area and perimeter here include the rubber
					// point.
					Area = polyline.Area;
					Perimeter = polyline.Perimeter;
				}

                string s = Strings.MeasuresAction_Info2;
                double distX = dX;
                double distY = dY;
                double ar = Area;
                double per = Perimeter;
                var dataSource = Commander.FocusedMapControl.DataSource;
                // Values are converted into the data source's display units before formatting; the
                // conversion runs on copies so dX, dY, Area and Perimeter stay in map units.
                dataSource.OnConvertDistance(ref distX);
                dataSource.OnConvertDistance(ref distY);
                dataSource.OnConvertArea(ref ar);
                dataSource.OnConvertDistance(ref per);
                Commander.StatusMessage =
                    String.Format(
                        s,
                        Angle,
                        distX,
                        distY,
                        ar,
                        per);

			}
		}

        /// <summary>
        /// Handle the keypress event and make sure
        /// the measure ends upon a return or escape key.
        /// </summary>
		private void MyKeyPress(object sender, KeyPressEventArgs e)
		{
			if( e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return) ||
				e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape) )
			{
				Finished = true;
				e.Handled = true;
			}
		}

		private void MyPaint(object sender, PaintEventArgs e)
		{
			// Re-adds the polyline to the rubber list of the control being painted, so the preview
			// survives a repaint.
			if( polyline != null )
			{
				(sender as BaseMapControl).GraphicMaster.Add2RubberList(polyline, false, false, false);
			}

		}

		private void MyFinalize(object sender, EventArgs e)
		{
			Globals.GlobalTempShape = null;
		}

		private void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
		{
			ParsedData d = Commander.ParseUserCommand(e.Command);
			if( d == null )
			{
				return;
			}

			// Only parsed point input is handled; the boolean tells AddParsedPoints whether a
			// previous vertex exists.
			if( d.Command == InputType.Point )
			{
				e.Handled = AddParsedPoints(d, currentIndex > 0);
			}
		}

		public override void UndoOperation()
		{
			// Undo stops at zero, so repeated undos on an empty measurement are harmless.
			if( currentIndex > 0 )
			{
				currentIndex--;
			}

			// Make sure the area and length are updated
			ShowAreaAndPerimeter();

			// Resets the current point to the cursor, which also collapses the removed vertex onto
			// it.
			PointReal Pt = Commander.GetSnappedPoint();
			SetCurrentPoint(Pt, Commander.UseOrto);
			Commander.Add2RubberListAll(polyline, false, false, false);

			Caption = (currentIndex > 0 ? Strings.PanAction_ToPoint : Strings.PanAction_FromPoint );
		}
	}
}
