using Lorbefen.MediaGis.StringManager;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A rectangular area on the screen, pointing to part of a library
	/// that should be drawn using a different Grapher. 
	/// This shape has a scale bar that will be shown on it, and can
	/// sometimes be hidden.
	/// </summary>
	public class MapShape : RectangleShape
	{
		//the scale bar shown on this shape
		MapShapeScaleBar _ScaleBar = null;

		//index of the DataSource in the list of DataSources
		int _FileNo = 0;

		//non serialized reference to the DataSource of FileNo. This
		//has to be automatically updated on load from a file.
		DataSource _DataSource = null;

		//non-serialized reference to the active selection (if any)
		Selection _Selection = null;
		
		//shape params
		double _PlottedUnits = 0;
		double _DrawingUnits = 0;
		ScaleUnits _PaperUnits = 0;
		PrintMode _PrintMode = 0;
		bool _PrintFrame = false;
		PreviewPresentation _Presentation = 0;
		RectReal _ProposedPrintArea;
		RectReal _CalculatedPrintArea;

		/// <summary>
		/// Default constructor
		/// </summary>
		public MapShape():this(PointReal.Empty, PointReal.Empty, PrintMode.All, 0)
		{
		}

		/// <summary>
		/// Creates a new MapShape object with the specified parameters
		/// </summary>
		/// <param name="p1">The top-left corner of the area</param>
		/// <param name="p2">The bottom-right corner of the area</param>
		/// <param name="printMode">An enum specifying what layers have to be printed</param>
		/// <param name="fileNo">The index of the DataSource in the list of DataSources</param>
		public MapShape(PointReal p1, PointReal p2, PrintMode printMode, int fileNo):base(p1, p2)
		{
			_ScaleBar = new MapShapeScaleBar(this);
			FileNo = fileNo;
			PrintMode = printMode;
			PrintFrame = true;
		}

		/// <summary>
		/// Get the scale bar for this preview shape. The scale bar is created if it does not exist yet.
		/// </summary>
		[Description("The scale bar for this preview shape")]
		public MapShapeScaleBar ScaleBar 
		{
			get 
			{
				if (_ScaleBar == null)
				{
					_ScaleBar = new MapShapeScaleBar(this);
				}
				return _ScaleBar;
			}
		}

		/// <summary>
		/// Get/set the index of the DataSource in the list of DataSources
		/// </summary>
		public int FileNo 
		{
			get {return _FileNo;}
			set {_FileNo = value;}
		}
		
		/// <summary>
		/// Get/set the DataSource of FileNo. This
		/// has to be automatically updated on load from a file.		
		/// </summary>
		public DataSource DataSource 
		{
			get {return _DataSource;}
			set {_DataSource = value;}
		}
		
		/// <summary>
		/// Get/set the selection (if any)
		/// </summary>
		public Selection Selection 
		{
			get {return _Selection;}
			set {_Selection = value;}
		}
		

		/// <summary>
		/// Get/set the number of 'paper units' being plotted on paper
		/// </summary>
		public double PlottedUnits 
		{
			get {return _PlottedUnits;}
			set {_PlottedUnits = value;}
		}
		  
		/// <summary>
		/// Get/set the number of 'map units' being drawn on the paper
		/// </summary>
		public double DrawingUnits 
		{
			get {return _DrawingUnits;}
			set {_DrawingUnits = value;}
		}		
		/// <summary>
		/// Get/set the unit of measurement on the paper
		/// </summary>
		public ScaleUnits PaperUnits 
		{
			get {return _PaperUnits;}
			set {_PaperUnits = value;}
		}
		
		/// <summary>
		/// Get/set how the map must be printed
		/// </summary>
		public PrintMode PrintMode 
		{
			get {return _PrintMode;}
			set {_PrintMode = value;}
		}
		

		/// <summary>
		/// Get/set whether a single line frame must be printed around
		/// the print area on the screen
		/// </summary>
		public bool PrintFrame 
		{
			get {return _PrintFrame;}
			set {_PrintFrame = value;}
		}

		/// <summary>
		/// Get/set how the map must be drawn in the preview (draft=fast, exact=slower and clearer) 
		/// </summary>
		public PreviewPresentation Presentation 
		{
			get {return _Presentation;}
			set {_Presentation = value;}
		}

		/// <summary>
		/// Get/set the area which the Grapher should attempt to show, if the Grapher
		/// has the same aspect ratio as this shape (CalculatedPrintArea &lt; ProposedPrintArea)
		/// </summary>
		public RectReal ProposedPrintArea 
		{
			get {return _ProposedPrintArea;}
			set {_ProposedPrintArea = value;}
		}

		/// <summary>
		/// Get/set the area shown by the Grapher after calling CalculateScales
		/// </summary>
		public RectReal CalculatedPrintArea 
		{
			get {return _CalculatedPrintArea;}
			set {_CalculatedPrintArea = value;}
		}

		/// <summary>
		/// Determines if this shape can be rotated
		/// </summary>
		/// <returns></returns>
		public override bool CanRotate()
		{
			return false;
		}

		/// <summary>
		/// Loads this shape from a stream
		/// </summary>
		/// <param name="r"></param>
		public override void LoadFromStream(BinaryReader r)
		{
			base.LoadFromStream (r);
			
			_FileNo = r.ReadInt32();
			// The field order here must match SaveToStream exactly, since the stream carries no
			// field tags; a change on one side breaks every saved file.
			_PlottedUnits = r.ReadDouble();
			_DrawingUnits = r.ReadDouble();
			// Enums are stored as single bytes, so any of them whose values run past 255 would be
			// cut short on save.
			_PaperUnits = (ScaleUnits) r.ReadByte();
			_PrintFrame = r.ReadByte() != 0;
			_Presentation = (PreviewPresentation) r.ReadByte();
			_ProposedPrintArea.LoadFromStream(r);
			_CalculatedPrintArea.LoadFromStream(r);
			_PrintMode = (PrintMode) r.ReadByte();
			// This uses the field directly, so it relies on the constructor having already created
			// the scale bar.
			_ScaleBar.LoadFromStream(r);

		}

		/// <summary>
		/// Saves this shape to a stream
		/// </summary>
		/// <param name="w"></param>
		public override void SaveToStream(BinaryWriter w)
		{
			base.SaveToStream (w);
			
			// Writes in the same order that LoadFromStream reads; keep both lists in step when
			// adding a field.
			w.Write(_FileNo);
			w.Write(_PlottedUnits);
			w.Write(_DrawingUnits);
			byte Value = (byte) _PaperUnits;
			w.Write(Value);
			Value = _PrintFrame ? (byte) 1:(byte) 0;
			w.Write(Value);
			Value = (byte) _Presentation;
			w.Write(Value);
			_ProposedPrintArea.SaveToStream(w);
			_CalculatedPrintArea.SaveToStream(w);
			Value = (byte) _PrintMode;
			w.Write(Value);
			_ScaleBar.SaveToStream(w);

		}

		/// <summary>
		/// Draws this shape, and the map preview inside it when possible
		/// </summary>
		public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
		{
			//only paint this shape normally when designing
			if (drawMode != ShapeDrawMode.Normal || DataSource == null || DrawingUnits == 0 || PlottedUnits == 0)
			{
				// Without a data source or with either unit count at zero no scale can be formed,
				// because CreateGrapherFrom divides DrawingUnits by PlottedUnits, so only the
				// plain rectangle is drawn.
				base.Draw (grapher, ref bitmap, graphics, clipArea, region, drawMode);
				return;
			}

			//if the preview must be drawn as well
			base.Draw (grapher, ref bitmap, graphics, clipArea, region, drawMode);
			// The fill is painted first and the map on top of it, then the outline is painted
			// again with no fill so that the map does not hide the frame.
			DoPrint(grapher, graphics, clipArea);

			//then paint the frame around it without filling
			FillStyle OldStyle = BrushStyle.Style;
			BrushStyle.Style = FillStyle.None;
			
			base.Draw (grapher, ref bitmap, graphics, clipArea, region, drawMode);
			
			// The brush style is changed on the shape itself, so it has to be put back or later
			// draws would lose their fill.
			BrushStyle.Style = OldStyle;

		}


		/// <summary>
		/// Paints the scale bar on the specified Grapher
		/// </summary>
		/// <param name="grapher">The grapher where the scale must be painted to, the scale bar will be put on its bottom-left coordinate</param>
		/// <param name="graphics"></param>
		public void PaintScaleBarTo(Grapher grapher, Graphics graphics)
		{
			//we need a new grapher because we need its params to calculate the scale
			Grapher GFX = CreateGrapherFrom(grapher);

			if (ScaleBar.Visible)
			{
				ScaleBar.PaintTo(grapher, GFX, graphics, DataSource);
			}
		}


		/// <summary>
		/// Handles printing and selections of the preview area
		/// </summary>
		/// <param name="grapher">The Grapher used for display</param>
		/// <param name="graphics">The Graphics object</param>
		/// <param name="clip">The visible clip area in the grapher</param>
		private void DoPrint(Grapher grapher, Graphics graphics, RectReal clip)
		{			
			if (DataSource == null)
			{
				return;
			}
			RectReal WinArea;
			RectReal clipArea;

			//If there is no printer connnected, show a draft map with the name of the shape on it
			//OR if the presentation is 'draft' (not fancy)
			if (!grapher.IsPrinter && Presentation == PreviewPresentation.Draft)
			{
				// The draft path only draws the data source name in the corner of the frame, so
				// the preview stays fast and no map is painted.
				Rectangle r = Globals.ReorderRect(grapher.RealToRect(Points.Bounds));
				r.Inflate(-1, -1);
				Font f = new Font("Arial", 12);
				graphics.DrawString(String.Format(" <{0}> ", DataSource.Name), f, Brushes.Black, r.Left, r.Top);
				return;
			}

			//otherwise draw a fancy map.
			//Create a new grapher on which drawing occurs
			Grapher GFX = CreateGrapherFrom(grapher);

			//and draw the preview on it
			WinArea = GFX.CurrentParams.VisualWindow;
			// The screen clip is carried into the map coordinates of the offscreen grapher so that
			// it can be compared with its window.
			clipArea = GFX.RectToReal(grapher.RealToRect(clip));

			//adjust the area to draw, so that it remains visible
			if (WinArea.Emin.X < clipArea.Emin.X){WinArea.Emin.X = clipArea.Emin.X;}
			if (WinArea.Emin.Y < clipArea.Emin.Y){WinArea.Emin.Y = clipArea.Emin.Y;}
			if (WinArea.Emax.X > clipArea.Emax.X){WinArea.Emax.X = clipArea.Emax.X;}
			if (WinArea.Emax.Y > clipArea.Emax.Y){WinArea.Emax.Y = clipArea.Emax.Y;}
			
			//shows everything on the printer
			int savedMinDrawLimit = 5;
			bool savedShowText = true;
			if (grapher.IsPrinter)
			{
				// On a printer the minimum draw size is dropped and text is forced on, so that
				// every feature prints. The old values are kept so they can be restored
				// afterwards.
				savedMinDrawLimit = Globals.Preferences.MinDrawLimit;
				Globals.Preferences.MinDrawLimit = 0;
				savedShowText = Globals.Preferences.ShowText;
				Globals.Preferences.ShowText = true;
			}

			GraphicMaster graphicMaster = new GraphicMaster();
			long savedRefreshFrequency = DataSource.RefreshFrequency;
			// The refresh frequency is zeroed while painting and restored in the finally block,
			// even when painting throws.
			DataSource.RefreshFrequency = 0;

			//clip area to the shape
			Region r1 = new Region(GFX.RealToRect(WinArea));
			// The clip replaces any existing clip so that the map cannot spill past the frame;
			// ResetClip then clears it completely rather than restoring an earlier clip.
			graphics.SetClip(r1, CombineMode.Replace);
			try
			{
				graphicMaster.PaintShapes(WinArea, DataSource, graphics, GFX, Selection, _PrintMode, null);
			}
			finally
			{
                graphics.ResetClip();
				r1.Dispose();
				DataSource.RefreshFrequency = savedRefreshFrequency;
			}

			//restore on screen settings
			if (grapher.IsPrinter)
			{
				// This is not in a finally block, so an exception while painting leaves the
				// printer preferences in place.
				Globals.Preferences.MinDrawLimit = savedMinDrawLimit;
				Globals.Preferences.ShowText = savedShowText;
			}



			//and on top of it, the scale bar
			if (ScaleBar.Visible)
			{
				ScaleBar.PaintTo(grapher, GFX, graphics, DataSource);
			}

		}


		/// <summary>
		/// Calculates paper and plot scales to try and fit a designated area
		/// on the paper.
		/// </summary>
		/// <param name="WindowToFit">The window which has to fit on the paper</param>
		public void CalculateScales(RectReal WindowToFit)
		{
			// The window is normalized first so that a rectangle dragged in any direction gives
			// positive widths.
			WindowToFit.Normalize();
			ProposedPrintArea = WindowToFit;
			
			if (ProposedPrintArea.Emin.X >= ProposedPrintArea.Emax.X || 
				ProposedPrintArea.Emin.Y >= ProposedPrintArea.Emax.Y)
			{
				// A zero-width or zero-height area is reported, but the method then goes on and
				// stores its scales anyway.
				Globals.GisError(Strings.MapShape_WrongCorner);
			}

			//calculate the paper's rectangle
			double paperWidth = Math.Abs(Points[1].X - Points[0].X);
			double paperHeight = Math.Abs(Points[1].Y - Points[0].Y);
			if (PaperUnits  == ScaleUnits.Mms)
			{
				// Both branches convert the paper size to inches (25.4 mm or 2.54 cm to the inch);
				// the block below converts it straight back, so newWidth ends equal to the frame
				// size in paper units.
				paperWidth /= 25.4;
				paperHeight /= 25.4;
			}
			else if (PaperUnits  == ScaleUnits.Cms)
			{
				paperWidth /= 2.54;
				paperHeight /= 2.54;
			}
			
			//reverse-calculate the new paper rectangle, using the current scale
			double newWidth = paperWidth;
			double newHeight = paperHeight;

			if (PaperUnits  == ScaleUnits.Mms)
			{
				newWidth *= 25.4;
				newHeight *= 25.4;
			}
			else if (PaperUnits  == ScaleUnits.Cms)
			{
				newWidth *= 2.54;
				newHeight *= 2.54;
			}
			
			//store these units
			double backingWidth = ProposedPrintArea.Emax.X - ProposedPrintArea.Emin.X;
			double backingHeight = ProposedPrintArea.Emax.Y - ProposedPrintArea.Emin.Y;
			// The scale pairs the longer side of the map area with the shorter side of the paper,
			// so the whole area fits either way round. For example, a 1000 by 500 area on a 200 by
			// 100 frame gives 1000 map units to 100 paper units.
			DrawingUnits = Math.Max(backingWidth, backingHeight);
			PlottedUnits = Math.Min(newWidth, newHeight);
		}

		/// <summary>
		/// Fixes up the boundaries when one control point is moved by the user
		/// </summary>
		/// <param name="grapher"></param>
		/// <param name="Index">THe control index (clockwise)</param>
		/// <param name="Value">The new position of the control point</param>
		public override void UpdateControlPoint(Grapher grapher, int Index, PointReal Value)
		{
			Points.BeginUpdate();
			try
			{
				RectReal r;
				r.Emin = Points[0];
				r.Emax = Points[1];
				// Points may be stored in either order, so the rectangle is reordered before the
				// handle indexes are applied.
				r = Globals.ReorderRect2D(r);

				switch(Index) 
				{
					case 0:
						r.Emin = Value;
						break;
					case 1:
						r.Emin.Y = Value.Y;
						break;
					case 2:
						r.Emax.X = Value.X;
						r.Emin.Y = Value.Y;
						break;
					case 3:
						r.Emax.X = Value.X;
						break;
					case 4:
						r.Emax = Value;
						break;
					case 5:
						r.Emax.Y = Value.Y;
						break;
					case 6:
						r.Emin.X = Value.X;
						r.Emax.Y = Value.Y;
						break;
					case 7:
						r.Emin.X = Value.X;
						break;
					case 8:
						PointReal Center;
						Center.X = (r.Emin.X + r.Emax.X)/2.0;
						Center.Y = (r.Emin.Y + r.Emax.Y)/2.0;
						MatrixReal M = Globals.Translate2D(Value.X - Center.X, Value.Y - Center.Y);
						r.Emin = Globals.TransformPoint2D(r.Emin, M);
						r.Emax = Globals.TransformPoint2D(r.Emax, M);
						break;

				}	
				Points[0] = r.Emin;
				Points[1] = r.Emax;
		
				//update boundaries
				UpdateBounds(grapher);
			}
			finally
			{
				// EndUpdate runs even if UpdateBounds throws, so the points list is never left in
				// its update state.
				Points.EndUpdate();
			}
		}


		/// <summary>
		/// Returns an array of control points which can be used to move or resize the shape on the screen
		/// </summary>
		/// <param name="grapher"></param>
		/// <returns></returns>
		public override Vector GetControlPoints(Grapher grapher) 
		{
			RectReal R;
			PointReal p;
			
			// Nine points are added although the vector starts with room for eight, so the vector
			// has to grow.
			Vector Values = new Vector(8);

			R.Emin = Points[0];
			R.Emax = Points[1];
			R = Globals.ReorderRect2D(R);

			Values.Add(R.Emin);
			Values.Add((R.Emin.X+R.Emax.X)/2, R.Emin.Y);
			Values.Add(R.Emax.X, R.Emin.Y);
			Values.Add(R.Emax.X, (R.Emin.Y+R.Emax.Y)/2);
			Values.Add(R.Emax);
			Values.Add((R.Emin.X+R.Emax.X)/2, R.Emax.Y);
			Values.Add(R.Emin.X, R.Emax.Y);
			Values.Add(R.Emin.X, (R.Emin.Y+R.Emax.Y)/2);
			p.X = (R.Emin.X+R.Emax.X)/2.0;
			p.Y = (R.Emin.Y+R.Emax.Y)/2.0;
			Values.Add(p.X, p.Y);

			return Values;
		}
			
		///<summary>
		/// Returns the type of an individual control point on this shape. The
		/// center point (index 8) moves the shape, all other points behave as nodes.
		/// </summary>
		/// <remarks>Overrides the base class with the same name</remarks>
		public override ControlPointType GetControlPointType(int index)
		{
			if (index == 8)
			{
				return ControlPointType.Move;
			}
			else
			{
				return ControlPointType.Node;
			}
		}


		/// <summary>
		/// Creates a grapher for this shape for the two passed points, for the drawing Params,
		/// of the parent grapher.
		/// </summary>
		/// <param name="grapher">The grapher where the drawing occurs</param>
		/// <returns>A Grapher object for the specified shape</returns>
		public Grapher CreateGrapherFrom(Grapher grapher)
		{
			double Ratio;
			double planWidth;
			double planHeight;

			//get the window's position. Sometimes (e.g. after load) the control points' order might be reversed
			RectReal R = new RectReal();
			// Sorting the corners here makes the width and height positive whatever order the
			// points were saved in.
			R.Emin.X = Math.Min(Points[0].X, Points[1].X);
			R.Emin.Y = Math.Min(Points[0].Y, Points[1].Y);
			R.Emax.X = Math.Max(Points[0].X, Points[1].X);
			R.Emax.Y = Math.Max(Points[0].Y, Points[1].Y);

			//the drawing scale (map units per paper unit)
			Ratio = DrawingUnits / PlottedUnits;

			//get the shape's size
			planWidth = Math.Abs(R.Emax.X - R.Emin.X);
			planHeight = Math.Abs(R.Emax.Y - R.Emin.Y);

			//make sure Preview is drawn from top-left to bottom-right
			ProposedPrintArea = Globals.ReorderRect2D(ProposedPrintArea);
			// This call overwrites ProposedPrintArea and CalculatedPrintArea, so each draw changes
			// the stored state.
			CalculatedPrintArea = ProposedPrintArea;
			double pLeft = ProposedPrintArea.Emin.X;
			double pRight = pLeft + planWidth*Ratio;
			double pBottom = ProposedPrintArea.Emax.Y;
			// The area is anchored at its left and bottom edges; for example, with a ratio of 10 a
			// frame 20 wide spans 200 map units to the right of Emin.X.
			double pTop = pBottom - planHeight*Ratio;
			CalculatedPrintArea = new RectReal(pLeft, pTop, pRight, pBottom);

			//set up a grapher for that shape
			Rectangle AbsRect = Globals.ReorderRect(grapher.RealToRect(R));
			Grapher OffscreenGrapher = new Grapher(grapher);
			OffscreenGrapher.SetViewPort(AbsRect.Left, AbsRect.Top, AbsRect.Right, AbsRect.Bottom);
			OffscreenGrapher.SetWindow(pLeft, pRight, pTop, pBottom);
			OffscreenGrapher.SetViewTo(CalculatedPrintArea);
			return OffscreenGrapher;
		}



	}
}
