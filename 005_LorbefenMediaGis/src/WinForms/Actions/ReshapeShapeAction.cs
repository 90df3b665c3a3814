/*
 * Lets the user pick one shape on a map and reshape it by moving its control points. Mouse clicks
 * drive a state machine held in the flags _IsOneSelected, _Reshaping, _IsFraming and
 * _MovingCenterOfRot. The first click picks a shape, a later click picks a vertex, handle or
 * segment, and another click commits the move. Framing with Ctrl adds or removes vertices in bulk.
 * While a point is being dragged, MouseMove and Paint redraw a rubber-band preview through
 * DrawSelectionRubberBanding, and only the committing call with applyTransform true writes the
 * shape back to its layer. A context menu installed on the focused map control in Initialize, and
 * restored in Finalize, offers curve, vertex and rotation-centre edits. Keys cancel modes, step
 * the selection or nudge a vertex.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;


namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>
	/// A shape becomes current when _IsOneSelected is set. Vertices are then picked into
	/// _SelectedVertices, and a pick that starts a drag sets _Reshaping until the next left click
	/// commits it or a key press cancels it.
	/// </summary>
	[ToolboxItem(false)]
	// Summary:
	//     Defines the action triggered by the reshape tool.
	// Remarks:
	//     Move point to selected location: (Click left button).
	//     Inherits from MediaGis.Action.
	public class ReshapeShapeAction: Lorbefen.MediaGis.WinForms.Action
    {

			/// <summary>
			/// Unique keys into the component's Events handler list, so each event stores its
			/// handlers without a dedicated delegate field.
			/// </summary>
			private static readonly object EditVertexEventKey = new object();
			private static readonly object SelectWhenReshapingEventKey = new object();

			/// <summary>
			/// Created by InitializeComponent and disposed in Dispose.
			/// </summary>
			private System.ComponentModel.IContainer components;

			/// <summary>
			/// Object id of the current shape in _CurrentLayer. It is -1 when nothing is picked
			/// after Init or a missed click, and Finalize sets it to 0.
			/// </summary>
			private int _CurrentOid;
			private Layer _CurrentLayer;
			/// <summary>
			/// Index of the control point being dragged, which sets the movement delta for all
			/// selected vertices. It is -1 while a segment is dragged.
			/// </summary>
			private int _CurrentIndex;
			/// <summary>
			/// True from the click that grabs a point or segment until the click that commits it.
			/// </summary>
			private bool _Reshaping;
			/// <summary>
			/// True once a shape is current. It gates framing, control point picking, painting and
			/// enabling the popup menu items.
			/// </summary>
			private bool _IsOneSelected;
			/// <summary>
			/// Target position of the drag, taken from the snapped cursor and possibly
			/// angle-rounded by AdjustAngle.
			/// </summary>
			private PointReal _NewPoint;
			/// <summary>
			/// Pick aperture in pixels copied once from preferences. It is used by FindShape and
			/// MenuAddClick, while the other handlers reread Globals.Preferences.ApertureWidth.
			/// </summary>
			private int _Aperture;
			private bool _OldHiliteSnapped;
			/// <summary>
			/// Indices into the shape's control points that are currently selected. MouseDown and
			/// KeyUp keep at most one entry per index.
			/// </summary>
			private IntegerList _SelectedVertices;
			/// <summary>
			/// Set after the first Ctrl-click of a frame and cleared by the second click or a key
			/// press.
			/// </summary>
			private bool _IsFraming;
			/// <summary>
			/// Selection rectangle whose Points[0] and Points[1] are read as the two corners when
			/// the frame closes.
			/// </summary>
			private RectangleShape _Frame;
			/// <summary>
			/// Which corner of _Frame the next click places. It is 0 before the first click and 1
			/// after it.
			/// </summary>
			private int _FrameCurrentIndex;
			/// <summary>
			/// Popup built once in Initialize and swapped onto whichever map control has focus.
			/// </summary>
			private ContextMenu _Popup;
			/// <summary>
			/// Context menu that _ActiveMapControl had before _Popup replaced it. It is restored
			/// when focus moves, when UsePopup is turned off and in Finalize.
			/// </summary>
			private ContextMenu _OldContextMenu;
			/// <summary>
			/// True between choosing the move-rotation-centre menu item and the next left click or
			/// key press.
			/// </summary>
			private bool _MovingCenterOfRot;
			/// <summary>
			/// Rotation point saved when centre moving starts, so a key press can restore it.
			/// </summary>
			private PointReal _OldRotPoint;

			#region Constructor/Destructor

			/// <summary>
			/// Disposes the designer container only on explicit disposal, then defers to the base
			/// action.
			/// </summary>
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
			/// Required by the Component designer.
			/// </summary> 

			private void InitializeComponent()
			{
				components = new System.ComponentModel.Container();
			}
			#endregion


			/// <summary>
			/// When true, Initialize installs _Popup as the focused control's context menu.
			/// </summary>
			private bool _UsePopupMenu = true;

			public ReshapeShapeAction()
				: base()
			{
				//
				// Required by the Component designer
				//
				InitializeComponent();
				// Init runs after InitializeComponent in both constructors, so every instance
				// starts with the same state and event wiring.
				Init();
			}

			/// <summary>
			/// Registering in the container makes the container responsible for disposing this
			/// action.
			/// </summary>
			public ReshapeShapeAction( IContainer container )
				: base()
			{
				///
				/// Required by the Component Designer
				///
				container.Add( this );
				InitializeComponent();
				Init();
			}
			#endregion //Constructor/Destructor

			#region Methods

			/// <summary>
			/// Resets the global rotation point, which lives in shared preferences rather than in
			/// this instance. Init also builds the two-point guide line used as the drag rubber
			/// band, starting degenerate at the origin.
			/// </summary>
			private void Init()
			{
				_SelectedVertices = new IntegerList();
				_Frame = new RectangleShape();

				Globals.Preferences.GRotatePoint = PointReal.Invalid;
				PointReal P0 = new PointReal(0, 0);
				_LineTransform = new PolylineShape(new PointReal[] { P0, P0 });

				// Lets the commander apply object snap and AccuDraw to points this action reads
				// through GetSnappedPoint.
				CanDoOsnap = true;
				CanDoAccuDraw = true;
				MouseDrawElements = MouseDrawElements.CrossSelfA | MouseDrawElements.Selection;
				// Cached once, so later preference changes do not affect FindShape picking for
				// this instance.
				_Aperture=Globals.Preferences.ApertureWidth;
				// No shape is current at start.
				_CurrentOid = -1;

				// The whole interaction runs through these handlers. The mouse handlers drive
				// state, Paint redraws the preview, and Initialize and Finalize install and remove
				// the popup.
				MouseDown += new Lorbefen.MediaGis.Core.MouseEventHandler2D( ReshapeShapeAction_MouseDown );
				MouseMove += new Lorbefen.MediaGis.Core.MouseEventHandler2D( ReshapeShapeAction_MouseMove );
				MouseUp += new MouseEventHandler2D( ReshapeShapeAction_MouseUp );
				KeyPress += new KeyPressEventHandler( ReshapeShapeAction_KeyPress );
				KeyUp += new KeyEventHandler( ReshapeShapeAction_KeyUp );
				Paint += new PaintEventHandler( ReshapeShapeAction_Paint );
				Initialize += new EventHandler( ReshapeShapeAction_Initialize );
				Finalized += new EventHandler( ReshapeShapeAction_Finalize );
			}

			
			#region Events

			/// <summary>
			/// OnEditVertex event.
			/// </summary>
			public event EditVertexEventHandler EditVertex
			{
				// Handlers are kept in the shared Events list under EditVertexEventKey.
				add
				{
					Events.AddHandler(EditVertexEventKey, value);
				}
				remove
				{
					Events.RemoveHandler( EditVertexEventKey, value );
				}

			}

			/// <summary>
			/// Raises the EditVertex event.
			/// </summary>
			protected void OnEditVertex(BaseShape shape, int pp, ref bool changed)
			{
				// Only the Changed value set by the handler is returned to the caller. Without a
				// handler, changed keeps the value the caller passed in.
				EditVertexEventHandler handler = Events[EditVertexEventKey] as EditVertexEventHandler;

				if (handler != null) 
				{
					EditVertexEventArgs e = new EditVertexEventArgs(shape, pp);
					handler(this, e);
					changed = e.Changed;
				}
			}

			/// <summary>
			/// MenuEditClick checks this before doing any work, so vertex editing is a no-op unless
			/// a handler is attached.
			/// </summary>
			public bool OnIsEditVertex()
			{
				return Events[EditVertexEventKey] as EditVertexEventHandler != null;
			}

			/// <summary>
			/// Event called when the shape is selected for reshaping.
			/// </summary>
			public event SelectWhenReshapingHandler SelectWhenReshaping
			{
				// Handlers are kept under SelectWhenReshapingEventKey.
				add
				{
					Events.AddHandler(SelectWhenReshapingEventKey, value);
				}
				remove
				{
					Events.RemoveHandler( SelectWhenReshapingEventKey, value );
				}

			}

			/// <summary> 
			/// OnSelectWhenReshaping event.
			/// </summary> 
			protected void OnSelectWhenReshaping( MouseEventArgs2D mea, Layer layer, int oid, ref bool accepted)
			{
				// The caller's accepted value seeds the event args, and the handler's Accepted
				// result is copied back. Without a handler the caller's value stands.
				SelectWhenReshapingHandler handler = Events[SelectWhenReshapingEventKey] as SelectWhenReshapingHandler;

				if (handler != null) 
				{
					SelectWhenReshapingEventArgs e = new SelectWhenReshapingEventArgs(mea, layer, oid, accepted);
					handler(this, e);
					accepted = e.Accepted;
				}
			}

			#endregion //Events

			/// <summary>
			/// A null sender draws the guide line on every map control through the commander. A
			/// control sender draws only on that control, as when painting.
			/// </summary>
			private void RubberLineTransform(object sender)
			{
				BaseMapControl mapViewer = sender == null ? Commander.FocusedMapControl : sender as BaseMapControl;

				if (sender == null)
				{
					this.Commander.Add2RubberListAll(_LineTransform, false, false, false);
				}
				else
				{
					mapViewer.GraphicMaster.Add2RubberList(_LineTransform, false, false, false);
				}
			}

			/// <summary>
			/// Reports the segment that ends at the single selected vertex while it is dragged. For
			/// vertex 3 it uses points[2] to points[3], and for vertex 0 it uses points[0] to
			/// points[1]. The absolute X and Y extents are converted to display units by the data
			/// source and shown in the status bar. The Dz, Area and Perimeter slots are always zero
			/// here.
			/// </summary>
			private void ShowFeatures(BaseMapControl mapViewer, BaseShape shape)
			{
				if (!_Reshaping || _SelectedVertices.Count != 1)
					return;

				PointReal P1, P2;
                
				Vector points=shape.GetControlPoints(mapViewer.Grapher);

				if (_SelectedVertices[0] == 0)
				{
					P1 = points[0];
					P2 = points[1];
				}
				else
				{
					P1 = points[_SelectedVertices[0] - 1];
					P2 = points[_SelectedVertices[0]];
				}

				// Example: P1 (2,5) and P2 (6,2) give DX 4 and DY 3.
				double DX = Math.Abs(P2.X - P1.X);
				double DY = Math.Abs(P2.Y - P1.Y);
				double Dz = 0;

				double Area = 0;
				double Perimeter = 0;
				int Decimals = Globals.Preferences.NumDecimals;

				double dispX = DX;
				double dispY = DY;
				double dispArea = Area;
				double dispPerimeter = Perimeter;

				// Conversion goes through the focused control's data source even when mapViewer is
				// a different control.
				DataSource ds = this.Commander.FocusedMapControl.DataSource;
				ds.OnConvertDistance(ref dispX);
				ds.OnConvertDistance(ref dispY);
				ds.OnConvertArea(ref dispArea);
				ds.OnConvertDistance(ref dispPerimeter);

				this.Commander.StatusMessage = string.Format(Strings.MeasuresAction_Info2,
					Dz, dispX, dispY, dispArea, dispPerimeter);
			}


			/// <summary> 
			/// Draws the selection frame and the picked shape, optionally applying the pending transform.
			/// </summary> 
			public void DrawSelectionRubberBanding(object sender,bool applyTransform)
			{
				BaseMapControl mapViewer = sender == null ? Commander.FocusedMapControl : sender as BaseMapControl;

				if( mapViewer == null )
				{
					return;
				}

				// selection frame
				if( _IsFraming )
				{
					if( sender == null )
					{							
						Commander.Add2RubberListAll( _Frame, false, false, false);
					}
					else
					{
						mapViewer.GraphicMaster.Add2RubberList(_Frame, false, false, false);
					}
				}

				// picked shape drawing
				BaseShape picked = _CurrentLayer.LoadShape( _CurrentOid );
				picked.SelectedVertices = _SelectedVertices;         // set Control Points Status
				picked.UpdateBounds( mapViewer.Grapher );

				ControlPointType pType;
				TransformType tType;
				MatrixReal TransformMatrix;
				bool accepted, HideNumber;
				PointReal P;
				double Delta1, Delta2;

				Vector points=picked.GetControlPoints(mapViewer.Grapher);
				// Saved so the flag forced to true during the drag can be put back after drawing.
				HideNumber = mapViewer.HideVertexNumber;
				if( _Reshaping )
				{
					// Segment drag translates both segment endpoints by the cursor offset from the
					// perpendicular foot _StartPoint. Example: start (10,10) and new point (13,14)
					// move both ends by (3,4).
					if( _PickedSegment )
					{
						TransformMatrix = Globals.Translate2D( _NewPoint.X - _StartPoint.X, _NewPoint.Y - _StartPoint.Y );
						picked.Points[ _SegmentIdx1 ] = Globals.TransformPoint2D( picked.Points[_SegmentIdx1], TransformMatrix );
						picked.Points[ _SegmentIdx2 ] = Globals.TransformPoint2D( picked.Points[_SegmentIdx2], TransformMatrix );
						
						if( applyTransform && mapViewer.DataSource.OnIsControlPointChanged())
						{
							mapViewer.DataSource.OnControlPointChanged( picked, _CurrentLayer, _CurrentOid, _SegmentIdx1, ControlPointType.CP_SEGMENT_SELECTED, picked.Points[_SegmentIdx1]);
						}
					}
					else
					{
						// A dragged vertex moves every selected vertex by the same delta, so a
						// multi-selection moves rigidly. Example: dragged point (5,5) to (7,4)
						// gives delta (2,-1), so another selected vertex at (0,0) goes to (2,-1).
						// Selected points of other types are skipped.
						if( picked.GetControlPointType( _CurrentIndex) == ControlPointType.CP_VERTICE )
						{
							Delta1 = _NewPoint.X - points[_CurrentIndex].X;
							Delta2 = _NewPoint.Y - points[_CurrentIndex].Y;

							for (int i=0; i<_SelectedVertices.Count; i++)
							{
								if (picked.GetControlPointType(_SelectedVertices[i])==ControlPointType.CP_VERTICE)
								{
									P=new PointReal(points[_SelectedVertices[i]].X+Delta1,points[_SelectedVertices[i]].Y+Delta2);
									picked.UpdateControlPoint( mapViewer.Grapher, _SelectedVertices[i], P );

									if (applyTransform && mapViewer.DataSource.OnIsControlPointChanged())
									{
										mapViewer.DataSource.OnControlPointChanged( picked, _CurrentLayer, _CurrentOid, _SelectedVertices[i], ControlPointType.CP_VERTICE, P );
									}
								}
							}
						}
						else
						{
							// A non-vertex handle such as rotation or scaling is updated on its
							// own, and UpdateControlPoint decides how the shape responds.
							picked.UpdateControlPoint( mapViewer.Grapher, _CurrentIndex, _NewPoint );
						
							if( applyTransform && mapViewer.DataSource.OnIsControlPointChanged())
							{
								mapViewer.DataSource.OnControlPointChanged( picked, _CurrentLayer, _CurrentOid, _CurrentIndex, picked.GetControlPointType(_CurrentIndex), _NewPoint);
							}
						}

						if (applyTransform)
						{
							// On commit, when a rotation centre is set and the first selected
							// point is the rotation handle, the shared centre follows the handle
							// to its new place.
							if (!Globals.Preferences.GRotatePoint.IsInvalid() && 
								picked.GetControlPointType(_SelectedVertices[0])==ControlPointType.CP_ROTATION) 
							{
								Globals.Preferences.GRotatePoint=_NewPoint;
							}
						}
						
						picked.SelectedVertices=_SelectedVertices;      // set Control Points Status
					}

					// Status measures are shown, vertex numbers are hidden for the drag draw, and
					// the data source is told about the in-progress shape before drawing.
					ShowFeatures( mapViewer, picked );
					mapViewer.HideVertexNumber = true;
					mapViewer.DataSource.OnShapeChanging( _CurrentLayer, _CurrentOid, picked );
				}
				// Recomputes the shape extent from its updated control points before it is drawn.
				picked.UpdateExtensionFromControlPts(mapViewer.Grapher);

				if (_MovingCenterOfRot)
				{
					mapViewer.HideVertexNumber=true;
				}

				if( sender == null )
				{
					Commander.Add2RubberListAll( picked, !_CurrentLayer.Editable, true, !_Reshaping);
				}
				else
				{
					mapViewer.GraphicMaster.Add2RubberList(picked, !_CurrentLayer.Editable, true, !_Reshaping);
				}

				// Restores the HideVertexNumber value saved before the drag draw.
				if (_Reshaping)
				{
					mapViewer.HideVertexNumber=HideNumber;
				}
				
				// Only editable layers are written. Non-editable shapes can be previewed but never
				// stored.
				if (applyTransform && _CurrentLayer.Editable)
				{
					// Only rotation and scaling handles are offered to BeforeTransform. A veto
					// returns before the undo call and UpdateShape, though ControlPointChanged has
					// already been raised above.
					if (mapViewer.DataSource.OnIsBeforeTransform() && _SelectedVertices.Count > 0)
					{
						pType = picked.GetControlPointType(_SelectedVertices[0]);
						if (pType == ControlPointType.CP_ROTATION || pType == ControlPointType.CP_SCALING)
						{
							tType = TransformType.TT_ROTATION;
							if (pType == ControlPointType.CP_SCALING)
								tType = TransformType.TT_SCALING;
							
							accepted=true;
							mapViewer.DataSource.OnBeforeTransform(_CurrentLayer, _CurrentOid, picked, tType, ref accepted);
							if (!accepted) return;
						}
					}

					// Undo.UnTransform is called with the current layer and id just before the
					// stored shape is overwritten, as MenuAddClick does.
					mapViewer.Undo.UnTransform(_CurrentLayer, _CurrentOid);
					picked.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape(_CurrentOid, picked);
 
					if (applyTransform && mapViewer.DataSource.OnIsAfterTransform())
						mapViewer.DataSource.OnAfterTransform(_CurrentLayer, _CurrentOid);
				}
			}

			/// <summary>
			/// Returns the index of the control point closest to Pt within Aperture, or -3 when
			/// none qualifies. ApertureQuoteTemp starts just above the aperture and drops to each
			/// accepted distance, so a later point wins only if strictly closer. Example: with
			/// aperture 10, points at distance 8 and then 6 end with the second. As a side effect
			/// both ends of _LineTransform are placed on the drag origin used by the guide line and
			/// AdjustAngle.
			/// </summary>
			private int MyOwnPointCode( BaseShape shape, PointReal Pt, double Aperture, ref double Distance, bool SelectPickingInside)
			{
				int Code=-3;
				bool foundBezier;

				double ApertureQuoteTemp=Math.Min(double.MaxValue,Aperture+1);

				Vector MatOrig = shape.GetControlPoints( Commander.FocusedMapControl.Grapher ); // считываем точки в масштабе пикселов 
				for( int i=0; i<MatOrig.Count; i++ )
				{
					// Control points are tested after applying the shape's own transform matrix.
					if( Globals.IsNearPoint2D( Pt, Globals.TransformPoint2D( MatOrig[i], shape.TransformMatrix ), Aperture, ref Distance )
						&& Distance<ApertureQuoteTemp )
					{
						Code=i;
						ApertureQuoteTemp=Distance;
                        
						foundBezier=false;
						// For a scaling handle the guide starts at the last rotation control
						// point, found by scanning from the end, and foundBezier records that one
						// was found.
						if (shape.GetControlPointType(i)==ControlPointType.CP_SCALING)
						{
							// Rotation Mode
							for (int j=MatOrig.Count-1; j>=0; j--)
							{
								if (shape.GetControlPointType(j)==ControlPointType.CP_ROTATION)
								{
									_LineTransform.Points[0]=MatOrig[j];
									_LineTransform.Points[1]=MatOrig[j];
									foundBezier=true;
									break;
								}
							}
						}
						// For any other point, or a scaling handle with no rotation point, the
						// guide starts at the picked point.
						if (!foundBezier)
						{
							// Translation Mode
							_LineTransform.Points[0]=MatOrig[i];
							_LineTransform.Points[1]=MatOrig[i];
						}
					}
				}
				return Code;
			}

			/// <summary>
			/// Places the current frame corner and collapses every later corner onto the same
			/// point. The unplaced part of the rectangle follows the cursor until the next click.
			/// </summary>
			private void SetFrameCurrentPoint( PointReal Pt )
			{
				_Frame.Points[_FrameCurrentIndex]=Pt;
				for (int j=_FrameCurrentIndex+1; j<_Frame.Points.Count; j++)
				{
					_Frame.Points[j]=Pt;
				}
			}

			/// <summary>
			/// Converts the segment under the cursor to a curve through the polyline or polygon
			/// AddCurve, then stores the shape and redraws.
			/// </summary>
			public void MenuPointToCurveClick( object sender, EventArgs e )
			{
				if( _CurrentLayer == null )
				{
					return;
				}
				
				double Distance=0;
				double ApertureQuote;
				int halfAperture;
				int code;

				PointReal Pt=Commander.CurrentPoint;
				BaseShape shape=_CurrentLayer.LoadShape(_CurrentOid);

                BaseMapControl mapViewer = Commander.FocusedMapControl;
				// Search radius: half the pixel aperture is converted to map units on each axis,
				// the larger is taken, and it is scaled by √2 to cover the pixel square's
				// diagonal. Example: ApertureWidth 10 gives 5 px, and if that is 0.5 units in X
				// and 0.4 in Y the radius is 0.5×1.414≈0.707.
				halfAperture=Globals.Preferences.ApertureWidth/2;
				PointReal AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));

				ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
				ApertureQuote = Math.Sqrt(2) * ApertureQuote;

				code=shape.PointCode( Pt, ApertureQuote, ref Distance, false, false );
				if( code >= 0 && Distance<=ApertureQuote)
				{
					// This draw and the one after UpdateShape form the usual pair around a change
					// to the drawn shape.
					DrawSelectionRubberBanding( null, false );
				}
				
				if (shape is PolylineShape) 
				{
					((PolylineShape)shape).AddCurve(code);
				}	
				else if (shape is PolygonShape) 
				{
					((PolygonShape)shape).AddCurve(code);
				}

				_CurrentLayer.UpdateShape( _CurrentOid, shape );
				DrawSelectionRubberBanding( null, false );
			}

			/// <summary>
			/// Reverts the segment under the cursor to straight. It first removes the segment's
			/// entry from BezierList, and if there is none it removes the arc entry that starts at
			/// that index from ArcsStartIndex. The shape is stored only when a point or segment was
			/// hit within the radius.
			/// </summary>
			public void MenuPointToLinearClick( object sender, EventArgs e )
			{
				if( _CurrentLayer == null )
				{
					return;
				}
				
				double Distance=0;
				double ApertureQuote;
				int halfAperture;
				int code;
				int idx=-1;

				PointReal Pt=Commander.CurrentPoint;
				BaseShape shape=_CurrentLayer.LoadShape(_CurrentOid);

                BaseMapControl mapViewer = Commander.FocusedMapControl;
				// Same aperture-to-radius conversion as in MenuPointToCurveClick.
				halfAperture=Globals.Preferences.ApertureWidth/2;
				PointReal AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));

				ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
				ApertureQuote = Math.Sqrt(2) * ApertureQuote;

				code=shape.PointCode( Pt, ApertureQuote, ref Distance, false, false );
				if( code >= 0 && Distance<=ApertureQuote)
				{
					DrawSelectionRubberBanding( null, false );
					if (shape is PolylineShape) 
					{
						idx=((PolylineShape)shape).BezierList.IndexOfSegment(code);
					}	
					else if (shape is PolygonShape) 
					{
						idx=((PolygonShape)shape).BezierList.IndexOfSegment(code);
					}
					if (idx!=-1)
					{
						if (shape is PolylineShape) 
						{
							((PolylineShape)shape).BezierList.RemoveAt(idx);
						}	
						else if (shape is PolygonShape) 
						{
							((PolygonShape)shape).BezierList.RemoveAt(idx);
						}
					}
					else
					{
						if (shape is PolylineShape) 
						{
							idx=((PolylineShape)shape).ArcsStartIndex.IndexOfValue(code);
						}	
						else if (shape is PolygonShape) 
						{
							idx=((PolygonShape)shape).ArcsStartIndex.IndexOfValue(code);
						}
						if (idx!=-1)
						{
							if (shape is PolylineShape) 
							{
								((PolylineShape)shape).ArcsStartIndex.RemoveAt(idx);
							}	
							else if (shape is PolygonShape) 
							{
								((PolygonShape)shape).ArcsStartIndex.RemoveAt(idx);
							}
						}

					}
					_CurrentLayer.UpdateShape( _CurrentOid, shape );
					DrawSelectionRubberBanding( null, false );
				}
			}

			/// <summary>
			/// Inserts the snapped cursor position as a new point after index i of the first
			/// consecutive pair whose segment passes within the radius. Example: a hit on the
			/// segment from point 2 to point 3 inserts at index 3.
			/// </summary>
			public void MenuAddClick( object sender, EventArgs e )
			{
				//PointInserting
				if( _CurrentLayer == null )
				{
					return;
				}
				PointReal NewPoint=Commander.GetSnappedPoint();
				int i;
				int halfAperture;
                
				PointReal AperturePoint;
				double ApertureQuote;
				double Distance;
				Vector points;
				BaseShape shape;
                BaseMapControl mapViewer = Commander.FocusedMapControl;

				// Uses the cached _Aperture rather than the current preference.
				halfAperture=_Aperture/2;
				AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));
				ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
				ApertureQuote = Math.Sqrt(2) * ApertureQuote;
				points=new Vector(2);

				shape=_CurrentLayer.LoadShape(_CurrentOid);
				try
				{
					for( i = 0; i<shape.Points.Count-1; i++)
					{
						points[0]=(PointReal)shape.Points[i];
						points[1]=(PointReal)shape.Points[i+1];
						Distance=0;
						// Results of -2 or above are treated as a hit on this two-point segment,
						// with the identity matrix so raw coordinates are compared.
						if( points.PointOnPolyLine2D( NewPoint, ref Distance, ApertureQuote, Globals.IDENTITY_MATRIX2D )>=-2 )
						{
							// Called before the insert so the prior shape is handed to Undo first.
							mapViewer.Undo.UnTransform(_CurrentLayer, _CurrentOid);
							shape.Points.Insert(i+1,NewPoint);
							shape.UpdateBounds(mapViewer.Grapher);
							_CurrentLayer.UpdateShape(_CurrentOid, shape);
							return;
						}
					}
				}
				finally
				{
					// force deleting calls to RubberLineTransform
					DrawSelectionRubberBanding( null, false );
				}
			}

			/// <summary>
			/// Removes the point under the cursor from the shape's Points, then stores and redraws.
			/// Nothing changes if no point or segment is within the radius.
			/// </summary>
			public void MenuDeleteClick( object sender, EventArgs e )
			{
				//PointDeleting
				if( _CurrentLayer == null )
				{
					return;
				}
				BaseShape shape;
                PointReal Pt= Commander.CurrentPoint;
                int halfAperture;

				double Distance=0;
				double ApertureQuote;
				int code;

                BaseMapControl mapViewer = Commander.FocusedMapControl;
				halfAperture=Globals.Preferences.ApertureWidth/2;
				PointReal AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));

				ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
				ApertureQuote = Math.Sqrt(2) * ApertureQuote;
						
				shape=_CurrentLayer.LoadShape(_CurrentOid);

				code=shape.PointCode( Pt, ApertureQuote, ref Distance, false, false );
				if( code >= 0 && Distance<=ApertureQuote )
				{
					shape.Points.RemoveAt(code);
					shape.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape(_CurrentOid, shape);
					DrawSelectionRubberBanding(null, false);
				}
			}
            
			/// <summary>
			/// Passes the point under the cursor to EditVertex handlers, and stores and redraws the
			/// shape only if a handler reports Changed.
			/// </summary>
			public void MenuEditClick( object sender, EventArgs e )
			{
				//PointEditing
				if( _CurrentLayer == null )
				{
					return;
				}

                BaseShape shape;
                PointReal Pt= Commander.CurrentPoint;
                int halfAperture;

				double Distance=0;
				double ApertureQuote;
				int code;

				BaseMapControl mapViewer = Commander.FocusedMapControl;
				halfAperture=Globals.Preferences.ApertureWidth/2;
				PointReal AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));

				ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
				ApertureQuote = Math.Sqrt(2) * ApertureQuote;
						
				shape=_CurrentLayer.LoadShape(_CurrentOid);

				code=shape.PointCode( Pt, ApertureQuote, ref Distance, false, false );
				if( code >= 0 && Distance<=ApertureQuote && OnIsEditVertex())
				{
					bool changed=false;
					OnEditVertex(shape, code, ref changed);
					if (changed)
					{
						shape.UpdateBounds(mapViewer.Grapher);
						_CurrentLayer.UpdateShape(_CurrentOid, shape);
						DrawSelectionRubberBanding(null, false);
					}
				}
			}
            
			/// <summary>
			/// Starts moving the rotation centre. It is ignored during a drag or frame. MouseMove
			/// then tracks the centre, a left click places it and a key press restores
			/// _OldRotPoint.
			/// </summary>
			public void MenuMoveCenterOfRotClick( object sender, EventArgs e )
			{
				if (_Reshaping || _IsFraming)
					return;
				_OldRotPoint=Globals.Preferences.GRotatePoint;
				_MovingCenterOfRot=true;
			}

			/// <summary>
			/// The two type checks are independent, so a shape that is neither type is loaded but
			/// left untouched.
			/// </summary>
			public void MenuAllToCurveClick( object sender, EventArgs e )
			{
				if( _CurrentLayer == null )
				{
					return;
				}
			
				BaseShape shape=_CurrentLayer.LoadShape(_CurrentOid);
                BaseMapControl mapViewer = Commander.FocusedMapControl;
				if (shape is PolygonShape) 
				{
					((PolygonShape)shape).AllToCurve();
					shape.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape( _CurrentOid, shape );
				}
				if (shape is PolylineShape) 
				{
					((PolylineShape)shape).AllToCurve();
					shape.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape( _CurrentOid, shape );
				}
			}

			public void MenuAllToLinearClick( object sender, EventArgs e )
			{
				if( _CurrentLayer == null )
				{
					return;
				}

				BaseShape shape=_CurrentLayer.LoadShape(_CurrentOid);
                BaseMapControl mapViewer = Commander.FocusedMapControl;
				if (shape is PolygonShape) 
				{
					((PolygonShape)shape).AllToLinear();
					shape.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape( _CurrentOid, shape );
				}
				if (shape is PolylineShape) 
				{
					((PolylineShape)shape).AllToLinear();
					shape.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape( _CurrentOid, shape );
				}
			}

			public void MenuTangentClick( object sender, EventArgs e )
			{
				SetTangentType(BezierTangentType.TANGENT);
			}

			public void MenuBrokenClick( object sender, EventArgs e )
			{
				SetTangentType(BezierTangentType.BROKEN);
			}

			/// <summary>
			/// Sets the tangent type of the Bezier segment under the cursor. The entry is read,
			/// changed and written back into BezierList, so the change reaches the list whatever
			/// kind BezierPoint is. done stops the polygon branch once the polyline branch
			/// succeeds. The shape is stored and redrawn whenever something was hit, even if no
			/// Bezier entry matched.
			/// </summary>
			private void SetTangentType(BezierTangentType ATangentType)
			{
				if( _CurrentLayer == null )
				{
					return;
				}

				BaseShape shape;
                PointReal Pt= Commander.CurrentPoint;
                int halfAperture;

				double Distance=0;
				double ApertureQuote;
				int code;
				BezierPoint bp;

				bool done;

                BaseMapControl mapViewer = Commander.FocusedMapControl;
				halfAperture=Globals.Preferences.ApertureWidth/2;
				PointReal AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));

				ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
				ApertureQuote = Math.Sqrt(2) * ApertureQuote;
						
				shape=_CurrentLayer.LoadShape(_CurrentOid);

				if (!(shape is PolylineShape) && !(shape is PolygonShape))
				{
					return;
				}

				code=shape.PointCode( Pt, ApertureQuote, ref Distance, false, false );

				if( code >= 0 && Distance<=ApertureQuote )
				{
					int idx;
					done=false;
					if (shape is PolylineShape
						&& ((PolylineShape)shape).ContainsBeziers()) 
					{
						idx=((PolylineShape)shape).BezierList.IndexOfSegment(code);
						if (idx>=0)
						{
							bp=((PolylineShape)shape).BezierList[idx];
							bp.TangentType=ATangentType;
							((PolylineShape)shape).BezierList[idx]=bp;
							done=true;
						}
					}
					if (!done && shape is PolygonShape
						&& ((PolygonShape)shape).ContainsBeziers()) 
					{
						idx=((PolygonShape)shape).BezierList.IndexOfSegment(code);
						if (idx>=0)
						{
							bp=((PolygonShape)shape).BezierList[idx];
							bp.TangentType=ATangentType;
							((PolygonShape)shape).BezierList[idx]=bp;
						}
					}                    
					shape.UpdateBounds(mapViewer.Grapher);
					_CurrentLayer.UpdateShape(_CurrentOid, shape);
					DrawSelectionRubberBanding(null, false);
				}
			}

			/// <summary>
			/// With Ctrl held while dragging a scaling handle, the direction from the guide origin
			/// to _NewPoint is rounded to a multiple of π/8 (22.5°) and the distance is kept.
			/// Example: 0.5 rad / 0.3927 ≈ 1.27 rounds to 1, so the point is placed at 0.3927 rad
			/// from the origin.
			/// </summary>
			private void AdjustAngle()
			{
				if ((Control.ModifierKeys & Keys.Control) != 0
					&& _CurrentLayer.LoadShape(_CurrentOid).GetControlPointType(_CurrentIndex)==ControlPointType.CP_SCALING)
				{
					double Inc;
					double Angle;
					double Dist;

					Inc=0.125*Math.PI;

					Angle=Math.Round(Globals.Angle2D(_LineTransform.Points[0], _NewPoint)/Inc)*Inc;
					Dist=Globals.Dist2D(_LineTransform.Points[0], _NewPoint);

					_NewPoint=new PointReal(
						_LineTransform.Points[0].X+Dist*Math.Cos(Angle), 
						_LineTransform.Points[0].Y+Dist*Math.Sin(Angle));
				}
			}

            /// <summary>
            /// Map control whose ContextMenu currently holds _Popup, set in Initialize.
            /// </summary>
            BaseMapControl _ActiveMapControl;
			/// <summary>
			/// Called on every mouse move. When focus has moved to another control, that control
			/// gets the popup and the previous control gets its own menu back.
			/// </summary>
			private void AdjustPopup()
			{
				if (_ActiveMapControl!=null 
					&& Commander.FocusedMapControl!=_ActiveMapControl)
				{
					_ActiveMapControl.ContextMenu=_OldContextMenu;
					_ActiveMapControl=Commander.FocusedMapControl;
					_OldContextMenu=_ActiveMapControl.ContextMenu;
					_ActiveMapControl.ContextMenu=_Popup;
				}
			}
		
			/// <summary>
			/// Every top-level item is enabled only while a shape is selected. Submenu items are
			/// not touched.
			/// </summary>
			private void BeforePopup(object sender, EventArgs e)
			{
				// it's perfomred only for the popup displaying in the mapControl with focus, not in all mapControls
				// because it is impossible to deactivate control with the popup menu activated 
				//(i.e. access this MapControl.ContextMenu property)

				for (int i=0; i<_Popup.MenuItems.Count; i++)
				{ 
					_Popup.MenuItems[i].Enabled=_IsOneSelected;
				}
			}

			#endregion //Methods

        /// <summary>
        /// Candidate shapes under the cursor when the control uses stacked selection, so repeated
        /// clicks can cycle through overlapping shapes.
        /// </summary>
        private List<LayerOidPair> _StackedSelList;
			/// <summary>
			/// Two-point guide line from the drag origin to the cursor, drawn while reshaping and
			/// used by AdjustAngle as the rotation pivot.
			/// </summary>
			private BaseShape _LineTransform;
			/// <summary>
			/// Foot of the perpendicular from the click onto the picked segment, so segment drags
			/// measure from the segment itself.
			/// </summary>
			private PointReal _StartPoint;
            /// <summary>
            /// True while a segment, rather than a control point, is being dragged.
            /// </summary>
            private bool _PickedSegment;
			/// <summary>
			/// Start and end indices of the dragged segment in the shape's Points.
			/// </summary>
			private int _SegmentIdx1;
			private int _SegmentIdx2;

			#region key/mouse event handlers	

			/// <summary>
			/// Checks are made in this order: right and middle clicks are ignored, a pending
			/// rotation centre is placed, a frame is started or closed, a running drag is
			/// committed, a control point or segment of the current shape is picked, and finally
			/// another shape is searched for under the cursor. Each stage that applies returns or
			/// sets found for the later steps.
			/// </summary>
			private void ReshapeShapeAction_MouseDown( object sender, MouseEventArgs2D e )
			{
				PointReal Pt;
				Layer layerPicked = null;
				int aOid = 0;
				int idxPicked = -1;
				BaseShape shape;
				double Distance;
				double ApertureQuote;
				double dirAux = 0;

				PointReal AperturePoint;
				int halfAperture;

				bool AddEnabled;
				bool found;

				BaseMapControl mapViewer = Commander.FocusedMapControl;

				if( (e.Button & MouseButtons.Left) == 0 )
				{
					return;
				}

				if (this._MovingCenterOfRot)
				{
					this._MovingCenterOfRot=false;
					Globals.Preferences.GRotatePoint=Commander.GetSnappedPoint();
					DrawSelectionRubberBanding(null,false);
					return;
				}

				bool applyShift;
				bool applyCtrl;
				bool applyAlt;

				// Modifier state is read when the click is handled, not from the event args.
				applyShift = (Control.ModifierKeys & Keys.Shift) != 0 ? true : false;
				applyCtrl=(Control.ModifierKeys & Keys.Control) != 0 ? true : false;
				applyAlt=(Control.ModifierKeys & Keys.Alt) != 0 ? true : false;

				// A frame starts only on a Ctrl-click without Shift or Alt while a shape is
				// selected and no drag is running. Once started, every click goes here until the
				// frame closes.
				if( _IsFraming || ( !_Reshaping && applyCtrl && !applyShift && !applyAlt && _IsOneSelected ) )
				{
					// Rubber Frame
					PointReal pRect;
					
					if( !_IsFraming )
					{
						_FrameCurrentIndex = 0;
					}

					pRect = Commander.CurrentPoint;
					
					SetFrameCurrentPoint( pRect );

					// The second corner closes the frame.
					if( _FrameCurrentIndex >= 1 )
					{
						RectReal rectAux;

						rectAux.Emin = _Frame.Points[0];
						rectAux.Emax = _Frame.Points[1];
						// Normalises the corners so dragging in any direction gives a valid box.
						rectAux = Globals.ReorderRect2D(rectAux);

						shape = _CurrentLayer.LoadShape(_CurrentOid);
                        Vector points=shape.GetControlPoints(mapViewer.Grapher);

                        for (int i = 0; i < points.Count; i++)
                        {
                            if (shape.GetControlPointType(i) == ControlPointType.CP_VERTICE
                                && Globals.IsPointInBox2D(points[i], rectAux))
                            {
                                // Toggles each vertex inside the box. An unselected one is added
                                // if the data source allows it, and a selected one is removed.
                                // Example: selection {2} with a box covering 2 and 5 gives {5}.
                                if (_SelectedVertices.IndexOfValue(i) < 0)
                                {
                                    bool selectable = true;
                                    mapViewer.DataSource.OnIsControlPointSelectable(shape, _CurrentLayer, _CurrentOid, i, shape.GetControlPointType(i), ref selectable);
                                    if (selectable)
                                    {
                                        _SelectedVertices.Add(i);
                                    }

                                }
                                else
                                {
                                    _SelectedVertices.DeleteValue(i);
                                }
                            }
                        }

						_IsFraming = false;
						DrawSelectionRubberBanding( null, false );
						return;
					}

					// After the first corner the index is 1, so the next click closes the frame.
					_FrameCurrentIndex++;
					if( _FrameCurrentIndex > 0 )
					{
						Caption = Strings.ReshapeAction_Other;
					}

					_IsFraming = true;
					DrawSelectionRubberBanding( null, false );
					return; 
				}

				// The snapped point is the drag target and also the search point for picking.
				Pt = Commander.GetSnappedPoint();
				_NewPoint = Pt;

				if( _Reshaping )
				{					
					// Angle rounding runs before the commit so the stored point matches the last
					// preview.
					AdjustAngle();

                    // Refreshing CAD
					DrawSelectionRubberBanding( null, true );
					mapViewer.Repaint();

					_Reshaping = false;
					Caption = Strings.ReshapeAction_SelVertex;
					
					if( _PickedSegment )
					{
						_PickedSegment = false;

						// After a segment drag, AccuDraw's origin moves to the drop point.
						if( Commander.AccuDraw.Enabled )
						{
							Commander.AccuDraw.ChangeOrigin( Pt, 0 );
						}
					}

					return; 
				}

				found = false;
				AddEnabled = false;
                
				
				// Clicks on the current shape are checked first, starting with the nearest control
				// point.
				if (_IsOneSelected)
				{
                    shape = _CurrentLayer.LoadShape(_CurrentOid);
					if( shape != null )
					{
						// Towards Control Points

						halfAperture=Globals.Preferences.ApertureWidth/2;
						// Same aperture-to-radius conversion as in the menu handlers.
						AperturePoint=new PointReal( mapViewer.Grapher.DistToRealX(halfAperture),mapViewer.Grapher.DistToRealY(halfAperture));

						ApertureQuote = AperturePoint.X > AperturePoint.Y ? AperturePoint.X : AperturePoint.Y;
						ApertureQuote = Math.Sqrt(2) * ApertureQuote;

						Distance=0;

						idxPicked = MyOwnPointCode( shape, Pt, ApertureQuote, ref Distance, true );
						if( idxPicked >= 0 && Distance<=ApertureQuote)
						{
							bool selectable = true;
							// The data source can refuse a control point, which leaves found
							// false.
							mapViewer.DataSource.OnIsControlPointSelectable(shape, _CurrentLayer, _CurrentOid, idxPicked, shape.GetControlPointType(idxPicked), ref selectable);
							if (selectable)
							{
								AddEnabled = true;
								found = true;
								_PickedSegment = false;
								layerPicked = _CurrentLayer;
								aOid = _CurrentOid;
							}
						}
						else if( shape.Points.Count > 1)
						{
                            // This code treats a result of -1 as a hit on a segment, whose start
                            // index is read from Globals.Preferences.GNumPoint.
                            idxPicked = shape.PointCode(Pt, ApertureQuote, ref Distance, false, false);
							if( idxPicked == -1 )
							{

								bool selectable = true;
								mapViewer.DataSource.OnIsControlPointSelectable(shape, _CurrentLayer, _CurrentOid, Globals.Preferences.GNumPoint, ControlPointType.CP_SEGMENT_SELECTED, ref selectable);
								if (selectable)
								{

									_SegmentIdx1 = Globals.Preferences.GNumPoint;
                                    // Example: on a five-point shape, a segment starting at index
                                    // 4 ends at index 0.
                                    _SegmentIdx2 = _SegmentIdx1 == shape.Points.Count - 1 ? 0 : _SegmentIdx1 + 1; // corrige error si se hace clic en el segmento que une el ultimo vertice con el primero

									// The segment direction orients AccuDraw when the drag starts.
									dirAux = Globals.Angle2D(shape.Points[_SegmentIdx1], shape.Points[_SegmentIdx2]);
									_StartPoint = Globals.Perpend(Pt, shape.Points[_SegmentIdx1], shape.Points[_SegmentIdx2]);

									AddEnabled = true;
									found = true;
									_PickedSegment = true;
									_LineTransform.Points[0] = _StartPoint;
									_LineTransform.Points[1] = _StartPoint;

									layerPicked = _CurrentLayer;
									aOid = _CurrentOid;
								}
							}
						}
					}
				}

				if( !found )
				{
					// Towards Layers
					if (_IsOneSelected)
					{
						// The candidate list exists only while stacked selection is on. Otherwise
						// it is dropped so FindShape receives null.
						if( mapViewer.StackedSelect==true )
						{
							if( _StackedSelList==null )
							{
								_StackedSelList=new List<LayerOidPair>();
							}
							else
							{
								_StackedSelList.Clear();
							}
						}
						else if( _StackedSelList!=null )
						{
							_StackedSelList.Clear();
							_StackedSelList=null;
						}
					}
					
					// Any search outside the current shape resets the rotation centre and the
					// vertex selection.
					Globals.Preferences.GRotatePoint = PointReal.Invalid;

					_SelectedVertices.Clear();

					// Find even the unselectable shape
					found = mapViewer.GraphicMaster.FindShape( Pt.X, Pt.Y, _Aperture, string.Empty, out layerPicked, out aOid, out idxPicked,_StackedSelList,false );

					// When several shapes lie under the cursor and the current one is among them,
					// the next one is chosen, wrapping at the end. Example: list [A,B,C] with
					// current B picks C, and with current C picks A. If the current shape is not
					// listed, FindShape's choice stands.
					if( found && _StackedSelList!=null && _StackedSelList.Count>1)
					{
							for( int i=0; i<_StackedSelList.Count; i++ )
							{
								LayerOidPair lop=_StackedSelList[i];
								if(_CurrentLayer==lop.Layer && _CurrentOid==lop.Oid)
								{
									int idx2=(i<_StackedSelList.Count-1?i+1:0);
									lop=_StackedSelList[idx2];
									layerPicked = lop.Layer;
									aOid = lop.Oid;
									break;
								}
							}
					}
					// Clearing this sends a found shape to the new-shape branch below.
					_IsOneSelected = false;
				}

				if( found )
				{
					bool selectable = true;
					// SelectWhenReshaping handlers can veto the pick.
					OnSelectWhenReshaping(e, layerPicked, aOid, ref selectable);
					if (!selectable)
					{
						found = false;
					}
				}
				if( found )
				{
					if( _IsOneSelected )
					{
						_CurrentLayer = layerPicked;
					    _CurrentOid = aOid;

						if( idxPicked >= 0 )
						{	
							_CurrentIndex = idxPicked;

							// A Shift-only click adds the point to the selection without starting
							// a drag.
							if( applyShift && !applyCtrl && !applyAlt )
							{
								if( _SelectedVertices.IndexOfValue( idxPicked ) < 0 )
								{
									_SelectedVertices.Add( idxPicked );
								}

								// Quits without starting Reshaping
								return;
							}
							else
							{
								// Clicking a point that is already selected keeps the whole
								// selection so it drags as a group. Otherwise the selection
								// becomes that point alone.
								if( _SelectedVertices.IndexOfValue( idxPicked ) < 0 )
								{
									_SelectedVertices.Clear();
									_SelectedVertices.Add( idxPicked );
								}
							}

							_Reshaping = true;
							CanDoOsnap = true;
							Commander.AccuSnap.HiliteSnapped = false;
							Caption = Strings.ReshapeAction_MoveTo;

							// Orients AccuDraw along a segment next to the picked point. For
							// vertices of polylines, polygons and splines it uses the following
							// segment. With ReshapeAdvance and at least two later points it uses
							// the next pair, and at the last point it uses the previous segment.
							// Example: picking 3 of 6 points gives (5,4) with advance or (3,4)
							// without, and picking 5 gives (5,4).
							if( Commander.AccuDraw.Enabled )
							{
								shape = _CurrentLayer.LoadShape(_CurrentOid);
								if (shape==null) return;

								int idx1;
								int idx2;

                                Vector points=shape.GetControlPoints(mapViewer.Grapher);
								ControlPointType pType=shape.GetControlPointType(idxPicked);

								if (points.Count<2)
									return;
								if (pType==ControlPointType.CP_VERTICE)
								{
									if (!(shape is PolylineShape) && !(shape is PolygonShape) && !(shape is SplineShape))
									{
										idx1=idxPicked;
										idx2=idxPicked; // Unrotated
										// unaffected, if not apply rotated accudraw to vertices moving
									}
									else if (idxPicked<points.Count-1)
									{
										// Advance -> [ || ]
										if (Commander.AccuDraw.ReshapeAdvance
                                            && idxPicked<points.Count-2)
										{
                                            idx2 = idxPicked + 1;
											idx1=idxPicked+2;
										}
										else
										{
											idx1=idxPicked;
											idx2=idxPicked+1;
										}
									}
									else
									{
										// Retract -> [ || ]
										idx1=idxPicked;
										idx2=idxPicked-1;
									}
									// AccuDraw is updated only when both ends are plain vertices.
									if (shape.GetControlPointType(idx1)==ControlPointType.CP_VERTICE
										&& shape.GetControlPointType(idx2)==ControlPointType.CP_VERTICE)
									{
                                        Commander.AccuDraw.UpdatePosition(points[idx1], points[idx2], false);
									}
								}
								else if (pType==ControlPointType.CP_ROTATION)
								{
									// Applies rotated accudraw to the previous segment
                                    Commander.AccuDraw.UpdatePosition(points[idxPicked], points[idxPicked], false);
								}
								else if (pType==ControlPointType.CP_SCALING)
								{
									// Applies rotated accudraw to the rotation segment
									for (int i=points.Count-1; i>=0; i--)
									{
										// A scaling handle orients AccuDraw toward the last
										// rotation control point, matching the guide origin set by
										// MyOwnPointCode.
										if (shape.GetControlPointType(i)==ControlPointType.CP_ROTATION)
										{
                                            Commander.AccuDraw.UpdatePosition(points[idxPicked], points[i], false);
											break;
										}
									}
								}
							}
						}
						else if( _PickedSegment )
						{
							// A segment drag clears the vertex selection and marks _CurrentIndex
							// -1 so DrawSelectionRubberBanding takes its segment branch.
							_SelectedVertices.Clear();

							_CurrentIndex = -1;
							_Reshaping = true;
							Caption = Strings.ReshapeAction_MoveTo;
							CanDoOsnap = true;
							Commander.AccuSnap.HiliteSnapped = false;

							if( Commander.AccuDraw.Enabled )
							{
								Commander.AccuDraw.ChangeOrigin( Pt, dirAux );
							}
						}
						else
						{
							_SelectedVertices.Clear();

							_CurrentIndex = -1;
							_Reshaping = false;
							_PickedSegment = false;

							Caption = Strings.ReshapeAction_SelVertex;
							Commander.AccuSnap.HiliteSnapped = _OldHiliteSnapped;
						}

						DrawSelectionRubberBanding( null, false );
					}
					else
					{	
						
						// A newly found shape becomes current in selection mode with no vertices
						// selected, and AccuDraw returns to unrotated.
						_CurrentLayer = layerPicked;
						_CurrentOid = aOid;
						_IsOneSelected = true;
						Commander.AccuSnap.HiliteSnapped = false;
						_SelectedVertices.Clear();

						_Reshaping = false;
						Caption = Strings.ReshapeAction_SelVertex;
						DrawSelectionRubberBanding( null, false );

						Commander.AccuDraw.ShowUnRotated();
					}
				}
				else
				{
					// !found
					_IsOneSelected = false;
					Commander.AccuSnap.HiliteSnapped = _OldHiliteSnapped;
					_Reshaping = false;
					_CurrentLayer = null;
					_CurrentOid = -1;
					Commander.AccuDraw.ShowUnRotated();
				}
			}

			private void ReshapeShapeAction_MouseMove( object sender, MouseEventArgs2D e )
			{
				// Keeps the popup on whichever control has focus.
				AdjustPopup();
				PointReal Pt;

				if (_MovingCenterOfRot && !_Reshaping && !_IsFraming)
				{
					Pt=Commander.GetSnappedPoint();

					// Draws before and after updating the rotation centre so the preview follows
					// the cursor.
					DrawSelectionRubberBanding(null, false);
					Globals.Preferences.GRotatePoint=Pt;
					DrawSelectionRubberBanding(null, false);
					return;
				}
		
				if( _Reshaping )
				{
					Pt = Commander.GetSnappedPoint();
					_NewPoint = Pt;

					// Angle rounding changes _NewPoint only, while the guide line below ends at
					// the raw snapped point.
					AdjustAngle();

					DrawSelectionRubberBanding( null, false ); // delete previous rubber banding
					
					_LineTransform.Points[1] = Pt;
					RubberLineTransform( null );

					return;
				}

				if( _IsFraming )
				{
					// The frame follows the unsnapped cursor position.
					Pt = Commander.CurrentPoint;
					SetFrameCurrentPoint( Pt );
					DrawSelectionRubberBanding( null, false );
					return;
				}
			}

			private void ReshapeShapeAction_MouseUp( object sender, MouseEventArgs2D e )
			{
				// Forces every map control to repaint after each click.
				Commander.InvalidateAll();
			}

			/// <summary>
			/// Any key acts as cancel, with priority in this order: centre move restores the saved
			/// point, framing stops, selected vertices are cleared, and if nothing is selected the
			/// action finishes. A running drag is cancelled without storing anything, because the
			/// preview draws never call UpdateShape.
			/// </summary>
			private void ReshapeShapeAction_KeyPress( object sender, KeyPressEventArgs e )
			{
				if (_MovingCenterOfRot)
				{
					_MovingCenterOfRot=false;
					Globals.Preferences.GRotatePoint=_OldRotPoint;
				}
				else if( _IsFraming )
				{
					_IsFraming = false;
				}
				else if( !_Reshaping )
				{
					if( _IsOneSelected && _SelectedVertices.Count>0)
					{
						_SelectedVertices.Clear();
						DrawSelectionRubberBanding( null, false );
						return;
					}
					
					// Marks the action finished only when no shape with selected vertices remains.
					Finished = true;
				}
				else
				{
					// Is Reshaping
					_Reshaping = false;
				}
                // The vertex selection is cleared on every path that reaches here.
                _SelectedVertices.Clear();
				Commander.InvalidateAll();
			}

			private void ReshapeShapeAction_KeyUp( object sender, KeyEventArgs e )
			{
				int idx;
				BaseShape shape;
                double  err;
                PointReal P;
                bool oldRes;

                BaseMapControl mapViewer = Commander.FocusedMapControl;
				// Ctrl+Left and Ctrl+Right step the single selection through the shape's points,
				// starting at 0 when none is selected and clamping at the ends. Example: with 4
				// points, index 3 plus Right stays 3. Ctrl with Up or Down falls through to the
				// nudge below.
				if (e.Control)
				{
					if (e.KeyCode==Keys.Left || e.KeyCode==Keys.Right)
					{
						// move to other vertice
						if (_CurrentLayer==null || _SelectedVertices.Count>1 || mapViewer==null)
							return;
						
						idx=_SelectedVertices.Count==1 ? _SelectedVertices[0] : -1;
						shape=_CurrentLayer.LoadShape(_CurrentOid);
						if (e.KeyCode==Keys.Right)
						{
							if (idx<0)
							{
								idx=0;
							}
							else if (idx<shape.Points.Count-1)
							{
								idx++;
							}
						} 
						else if (e.KeyCode==Keys.Left)
						{
							if (idx<0)
							{
								idx=0;
							}
							else if (idx>0)
							{
								idx--;
							}
						}
					
						_SelectedVertices.Clear();
						_SelectedVertices.Add(idx);

						mapViewer.Refresh();
						return;
					}
				}
				
				// Arrow keys nudge the single selected control point by one pixel in map units,
				// stored at once with UpdateShape.
				if (e.KeyCode== Keys.Down || e.KeyCode== Keys.Up 
					|| e.KeyCode== Keys.Right || e.KeyCode== Keys.Left)
				{
					// move selected vertice
					if (mapViewer==null || _SelectedVertices.Count!=1)
						return;
					
					// 1 pixel 
					err=mapViewer.Grapher.DistToRealX(1);
					idx=_SelectedVertices[0];
			
					shape=_CurrentLayer.LoadShape(_CurrentOid);
                    Vector points=shape.GetControlPoints(mapViewer.Grapher);
                    P = points[idx];
                    oldRes=_Reshaping;
					try
					{
						switch (e.KeyCode)
						{
							case Keys.Down:	P=new PointReal(P.X, P.Y-err);		break;
							case Keys.Up:	P=new PointReal(P.X, P.Y+err);		break;
							case Keys.Right: P=new PointReal(P.X+err, P.Y);		break;
							case Keys.Left:	P=new PointReal(P.X-err, P.Y);		break;
						}

						shape.UpdateControlPoint(mapViewer.Grapher, idx, P);
						shape.UpdateBounds(mapViewer.Grapher);
						_CurrentLayer.UpdateShape(_CurrentOid, shape);
						mapViewer.Refresh();
					}
					finally
					{
						// The saved drag flag is put back even if the update throws.
						_Reshaping=oldRes;
					}
				}
			}

			/// <summary>
			/// Redraws the preview only on the control being painted, and draws the guide line only
			/// during a drag.
			/// </summary>
			private void ReshapeShapeAction_Paint( object sender, PaintEventArgs e )
			{
				if( _IsOneSelected )
				{	
					DrawSelectionRubberBanding( sender, false );
					if( _Reshaping )
					{
						RubberLineTransform( sender );
					}
				}
			}

			/// <summary>
			/// The setter swaps the menu on _ActiveMapControl right away, so it expects Initialize
			/// to have set that control.
			/// </summary>
			public bool UsePopup
			{
				get
				{
					return _UsePopupMenu;
				}
				set
				{
					_ActiveMapControl.ContextMenu=value ? _Popup : _OldContextMenu;
					_UsePopupMenu = value;
				}
			}

		#endregion //key/mouse event handlers
		#region action event handlers

			#region ReshapeShapeAction

			/// <summary>
			/// Runs each time the action starts. It saves the snap highlight setting, clears any
			/// existing selection on the focused control, builds the popup on first use and
			/// installs it on the focused control.
			/// </summary>
			private void ReshapeShapeAction_Initialize( object sender, EventArgs e )
			{
				Cursor = GlobalResources.crDrawCross;
				Caption = Strings.ReshapeAction_Info;
				_OldHiliteSnapped = Commander.AccuSnap.HiliteSnapped;
                
                BaseMapControl mapViewer = Commander.FocusedMapControl;
                if (mapViewer != null && mapViewer.Selection.Count > 0)
				{
					mapViewer.Selection.Clear();
					mapViewer.Repaint();
				}

				// The popup and its handlers are built only once and reused on later activations.
				if (_Popup == null) 
				{
					// just created the first time
					_Popup=new ContextMenu();

					// subscribe it to popup event
					_Popup.Popup +=new EventHandler(BeforePopup);

					MenuItem menuItem;
                    menuItem = new MenuItem(Strings.ReshapeAction_ToCurve);
				menuItem.Click += new EventHandler(MenuPointToCurveClick);
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_ToLinear);
				menuItem.Click += new EventHandler(MenuPointToLinearClick);
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_AllToCurve);
				menuItem.Click += new EventHandler(MenuAllToCurveClick);
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_AllToLinear);
				menuItem.Click += new EventHandler(MenuAllToLinearClick);
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_TangentType);
					menuItem.Click += new EventHandler(MenuAllToLinearClick);
					_Popup.MenuItems.Add(menuItem);

					// submenu
                    MenuItem smenuItem = new MenuItem(Strings.ReshapeAction_Tangent);
					smenuItem.Click += new EventHandler(MenuTangentClick);
					menuItem.MenuItems.Add(smenuItem);

                    smenuItem = new MenuItem(Strings.ReshapeAction_Broken);
					smenuItem.Click += new EventHandler(MenuBrokenClick);
					menuItem.MenuItems.Add(smenuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_Insert);
				menuItem.Click += new EventHandler(MenuAddClick);
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_Delete);
				menuItem.Click += new EventHandler(MenuDeleteClick);
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_Edit);
				menuItem.Click += new EventHandler(MenuEditClick);
				_Popup.MenuItems.Add(menuItem);

				// A WinForms menu item with the text "-" renders as a separator.
				menuItem = new MenuItem("-");
				_Popup.MenuItems.Add(menuItem);

                    menuItem = new MenuItem(Strings.ReshapeAction_MoveCenterRot);
				menuItem.Click += new EventHandler(MenuMoveCenterOfRotClick);
				_Popup.MenuItems.Add(menuItem);
				}
				// when mapcontrol is changed...
				_ActiveMapControl=mapViewer;
				// The control's own menu is saved so AdjustPopup, UsePopup and Finalize can
				// restore it.
				_OldContextMenu=_ActiveMapControl.ContextMenu;
				if (_UsePopupMenu)
					_ActiveMapControl.ContextMenu=_Popup;
			}

			/// <summary>
			/// Drops the current shape, restores the saved context menu if the active control is
			/// still in Commander.MapControls, restores the snap highlight setting and clears the
			/// shared rotation centre.
			/// </summary>
			private void ReshapeShapeAction_Finalize( object sender, EventArgs e )
			{
				_CurrentLayer = null;
				_CurrentOid = 0;
				_Reshaping = false;
				if (_ActiveMapControl!=null)
				{
					for (int i=0; i<Commander.MapControls.Count; i++)
					{
						if (Commander.MapControls[i].MapControl == _ActiveMapControl)
						{
							_ActiveMapControl.ContextMenu=_OldContextMenu;
							break;
						}
					}
				}
                _Reshaping = false;
				Commander.AccuSnap.HiliteSnapped = _OldHiliteSnapped;
				Globals.Preferences.GRotatePoint = PointReal.Invalid;
			}
			#endregion

		#endregion // action event handlers
        }
}
