/*
 * Lets the user pick two points that set a buffer width, then click a path whose buffered outline
 * goes either to a tracked-shape handler or to a polygon selection. The mouse and key handlers
 * share currentIndex and referenceDefined. While referenceDefined is false, clicks fill the
 * two-point reference line; after the second click they fill polyline, and CalcPolygon rebuilds
 * polygon on every point change. Return ends the path, and Escape, or Return before the reference
 * is complete, ends the action. A completed selection that does not end the action resets the
 * state so a new reference can start.
 */
using System;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;


namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>
	/// BufferSelect Action takes two ponts as input in the shape of a
	/// line; the buffer distance is determined by the distance between the two points.
	/// <para/> The action detects features inside the buffer zone and optionally traces
	/// the buffer, if TrackedShape is registered
	/// </summary>
	[ToolboxItem(false)]
	public class BufferSelectAction : Action
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Two-point reference line; its length sets the buffer distance.
		/// </summary>
		PolylineShape line;
		/// <summary>
		/// Path being buffered; its first point is copied from the first reference point.
		/// </summary>
		PolylineShape polyline;
		/// <summary>
		/// Buffered outline shown as rubber and handed on at Return; CalcPolygon may replace this
		/// object.
		/// </summary>
		PolygonShape  polygon;
		/// <summary>
		/// Index of the point the next click fixes; every point after it follows the cursor.
		/// </summary>
		int currentIndex;
		/// <summary>
		/// Buffer distance passed to CreateBufferFromShape, twice the reference length; zero until
		/// the reference is complete.
		/// </summary>
		double distance;
		bool referenceDefined;

		public BufferSelectAction()
		{
			InitializeComponent();
			Init();
		}

		public BufferSelectAction (System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Init();
		}


		void Init()
		{
			CanBeSuspended = false;
			CanDoOsnap = true;
			CanDoAccuDraw = true;
			MouseDrawElements = MouseDrawElements.AccuDraw |
				MouseDrawElements.Highlight;
			line = new PolylineShape(new PointReal[]{PointReal.Empty, PointReal.Empty});
			polygon = new PolygonShape(new PointReal[]{PointReal.Empty});
			polyline = new PolylineShape(new PointReal[]{PointReal.Empty});

			MouseDown+=new MouseEventHandler2D(MyMouseDown);
			MouseMove+=new MouseEventHandler2D(MyMouseMove);
			KeyPress+=new System.Windows.Forms.KeyPressEventHandler(MyKeyPress);
			this.Paint +=new System.Windows.Forms.PaintEventHandler(MyPaint);
			this.Initialize+=new EventHandler(myInitialize);
			this.Cursor = GlobalResources.crDrawCross;
		}

		void myInitialize(object sender, EventArgs e)
		{
			currentIndex = 0;
			distance = 0;
			referenceDefined = false;
			this.Caption = Strings.BufferAction_RefFirstPoint;
		}
	
		/// <summary>
		/// Only path points placed after the reference can be undone; at currentIndex 1 only the
		/// reference start and the cursor point remain, so nothing is stepped back.
		/// </summary>
		public override void UndoOperation()
		{
			if(!referenceDefined || currentIndex <= 1)
				return;
			--currentIndex;
			// erase last polygon
			this.Commander.Add2RubberListAll(polygon,false,false,false);
			// activate accudraw
			PointReal p = this.Commander.GetSnappedPoint();
			SetCurrentPoint(p);
			this.DrawRubberShapeDotted(polyline, null);
			this.Commander.Add2RubberListAll(polygon,false,false,false);

			this.Caption = (currentIndex == 0 ? Strings.PanAction_FromPoint : Strings.PanAction_ToPoint);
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

		/// <summary>
		/// Writes Pt at currentIndex in the active shape, growing the point list if needed, and
		/// copies Pt into every later point so points left from an earlier run collapse onto the
		/// cursor instead of drawing old segments.
		/// </summary>
		void SetCurrentPoint(PointReal Pt)
		{
			if(!referenceDefined)
			{
				if(currentIndex > line.Points.Count - 1)
				{
					line.Points.SetCount(currentIndex + 1);
				}
				line.Points[currentIndex] = Pt;
				for (int i = currentIndex + 1 ; i < line.Points.Count ; i++)
				{
					line.Points[i] = Pt;
				}
			}
			else
			{
				if(currentIndex > polyline.Points.Count - 1)
				{
					polyline.Points.SetCount(currentIndex + 1);
				}
				polyline.Points[currentIndex] = Pt;
				for (int i = currentIndex + 1 ; i < polyline.Points.Count ; i++)
				{
					polyline.Points[i] = Pt;
				}
				// Keeps the buffered preview in step with each moved or clicked point.
				CalcPolygon();
			}
		}

		/// <summary>
		/// Until distance is set and a path point after the first exists, polygon is only a copy of
		/// polyline's points; after that polygon is replaced by a new buffered shape, so callers
		/// must read the field again rather than keep the old reference.
		/// </summary>
		void CalcPolygon()
		{
			if(distance == 0.0 || currentIndex < 1)
			{
				polygon.Points.Clear();
				for(int i = 0 ; i < polyline.Points.Count ; i++)
				{
					polygon.Points.Add(polyline.Points[i]);
				}
			}
			else
				polygon = (PolygonShape)Globals.CreateBufferFromShape(polyline, 40, distance);
		}

		/// <summary>
		/// A null sender draws on every map through the Commander; a paint sender draws only on
		/// that control.
		/// </summary>
		void DrawRubberShapeDotted(BaseShape shape, object sender)
		{
			if(sender == null)
				this.Commander.Add2RubberListAll(shape, false, false, false);
			else
				(sender as BaseMapControl).GraphicMaster.Add2RubberList(shape, false, false, false);
		}

		void MyMouseDown(object sender,MouseEventArgs2D e)
		{
			// Any click without the left button acts as Return.
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0)
			{
				MyKeyPress(null, new System.Windows.Forms.KeyPressEventArgs(Convert.ToChar(System.Windows.Forms.Keys.Return)));
				return;
			}

			PointReal Pt = this.Commander.GetSnappedPoint();
			SetCurrentPoint(Pt);
			// The first click leaves currentIndex at 1 and asks for the second point; the second
			// click makes it 2 and closes the reference.
			++currentIndex;
			if(!referenceDefined)
			{
				// first click : AccuDraw from (0,0) to Pt
				if(currentIndex == 1)
				{
					this.Commander.AccuDraw.UpdatePosition(Pt, Pt, false);				
				}
				// other clicks : AccuDraw from last click to Pt
				else if (currentIndex > 1)
				{
					this.Commander.AccuDraw.UpdatePosition(line.Points[currentIndex - 2], Pt, false);
				}

				// end of reference line : distance = 2 * radius
				if(currentIndex > 1)
				{
					referenceDefined = true;
					// With reference points (0,0) and (3,4) the length is 5 and distance becomes
					// 10.
					distance = Globals.Dist2D(line.Points[0], line.Points[1]) * 2;
					
					polyline.Points[0] = line.Points[0];
					// Restarting at index 1 makes SetCurrentPoint put the second reference point
					// into polyline[1], so the path begins as the reference segment itself.
					currentIndex = 1;

					SetCurrentPoint(Pt);
					DrawRubberShapeDotted(polyline, null);
					this.Commander.Add2RubberListAll(polygon,false,false,false);

					// activate second accudraw
					this.Commander.AccuDraw.UpdatePosition(line.Points[0], line.Points[0], false);
					this.Caption = Strings.PanAction_FromPoint;
				}
				else
					this.Caption = Strings.PanAction_SecondPoint;
			}
			else
			{
				// currentIndex has already advanced, so currentIndex - 2 is the previous fixed
				// path point.
				this.Commander.AccuDraw.UpdatePosition(polyline.Points[currentIndex - 2], Pt, false);
				this.Caption = Strings.PanAction_ToPoint;
			}
		}

		void MyMouseMove(object sender,MouseEventArgs2D e)
		{
			PointReal Pt = this.Commander.GetSnappedPoint();
			SetCurrentPoint(Pt);
			if(!referenceDefined)
			{
				DrawRubberShapeDotted(this.line,null);
				// The status shows the reference length after the data source converts it, not the
				// doubled buffer distance.
				double radius = line.Perimeter;
				this.Commander.FocusedMapControl.DataSource.OnConvertDistance(ref radius);
				this.Commander.StatusMessage = 
					string.Format(Strings.BufferAction_Radius, Globals.Preferences.NumDecimals.ToString() + "}",
					radius);
			}
			else
			{
				DrawRubberShapeDotted(this.polyline,null);
				this.Commander.Add2RubberListAll(polygon,false,false,false);
			}
		}

		void MyKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
			{
				Finished = true;
			}
			else 
				if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return))
			{
				if(!referenceDefined)
				{
					Finished = true;
					return;
				}
				// After the reference, currentIndex is 1, so at least one more click is needed
				// before Return is accepted.
				if(currentIndex < 2)
				{
					Globals.GisError(Strings.AddShapeAction_NeedMorePoints);
					return;
				}

				// remove last click
				if(currentIndex < polyline.Points.Count)
				{
					// The point at currentIndex follows the cursor rather than a click, so it is
					// dropped before the final buffer is built.
					polyline.Points.RemoveAt(currentIndex);
				}
				CalcPolygon();

				if(OnIsTrackedShape())
				{
					bool FinishedInProc = false;
					OnTrackedShape(ActionID, polygon, ref FinishedInProc);
					if (FinishedInProc)
						Finished = true;			// to stop the drawing action
				}
				else	// do the selection here
					DoPolygonSelect(polygon, _SelectedLayers, _FilterExpression);

				// When the handler did not end the action, the state returns to the reference
				// stage; the point lists keep their size and are overwritten by SetCurrentPoint.
				if(!Finished)
				{
					currentIndex = 0;
					distance = 0;
					referenceDefined = false;
				}
				e.Handled = true;
			}
		}

		void MyPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(!referenceDefined)
			{
				if (line != null) 
					DrawRubberShapeDotted(line, sender);
			}
			else
				if (polygon != null && polyline != null)
			{
				DrawRubberShapeDotted(polyline, sender);
				(sender as BaseMapControl).GraphicMaster.Add2RubberList(polygon,false,false,false);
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
