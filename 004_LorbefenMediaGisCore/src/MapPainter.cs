/*
 * Paints the layers of a data source shape by shape, either on a BackgroundWorker thread
 * (RepaintAsync) or on the caller's thread (PaintShapes). Both paths run Loop, which stores its
 * PaintParams in a shared field that IsPaintCanceled and the completion handler read later.
 * RepaintAsync and Stop take Globals.locker; a request that arrives while a paint is running is
 * saved as restart parameters, the running paint is cancelled, and the completion handler disposes
 * the graphics and region, notifies the control and starts the saved request. On screen, draw
 * counts drive progress reports that invalidate the control; when printing, they drive percentage
 * callbacks into the data source.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;


namespace Lorbefen.MediaGis.Core
{
	//
	// Summary:
	//     This class defines map painter that can execute time sequence of tasks through a thread.
	//     This class is used to paint snapshots of drawn layers.
	public class MapPainter
	{
		/// <summary>
		/// Bundles the inputs of one paint pass; RepaintAsync hands it to the worker as its
		/// argument, PaintShapes builds it directly, and Loop unpacks it. Graphics and Region are
		/// settable so the completion handler can clear them after disposing them.
		/// </summary>
		public class PaintParams
		{
			private BackgroundWorker _BackgroundWorker;

			private RectReal _MapArea;

			private DataSource _DataSource;

			private Graphics _Graphics;

			private Grapher _Grapher;

			private Selection _Selection;

			private PrintMode _PrintMode;

			private System.Drawing.Region _Region;

			public BackgroundWorker BackgroundWorker
			{
				get
				{
					return this._BackgroundWorker;
				}
				set
				{
					this._BackgroundWorker = value;
				}
			}

			public RectReal MapArea
			{
				get
				{
					return this._MapArea;
				}
			}

			public DataSource DataSource
			{
				get
				{
					return this._DataSource;
				}
			}

			public Graphics Graphics
			{
				get
				{
					return this._Graphics;
				}
				set
				{
					this._Graphics = value;
				}
			}

			public Grapher Grapher
			{
				get
				{
					return this._Grapher;
				}
			}

			public Selection Selection
			{
				get
				{
					return this._Selection;
				}
			}

			public PrintMode PrintMode
			{
				get
				{
					return this._PrintMode;
				}
			}

			public System.Drawing.Region Region
			{
				get
				{
					return this._Region;
				}
				set
				{
					this._Region = value;
				}
			}

			public PaintParams(RectReal mapArea, DataSource dataSource, Graphics graphics, Grapher grapher, Selection selection, PrintMode printMode, System.Drawing.Region region)
			{
				this._MapArea = mapArea;
				this._DataSource = dataSource;
				this._Grapher = grapher;
				this._Graphics = graphics;
				this._Selection = selection;
				this._PrintMode = printMode;
				this._Region = region;
			}
		}

		/// <summary>
		/// May be null; every use is checked first, and when it is null no invalidation or
		/// completion notification happens.
		/// </summary>
		private ThreadNotifierControl _Control;
		//
		// Summary:
		//     Reference to base object graphic master.
		private GraphicMaster _GraphicMaster;
		//
		// Summary:
		//     Reference to background worker.
		private BackgroundWorker _BackgroundWorker;
		//
		// Summary:
		//     Contains parameters for restarting paint.
		private PaintParams _RestartPaintParams;
		//
		// Summary:
		//     Contains true if painting process was canceled
		//     and false otherwise.
		private bool _Canceled;
		//
		// Summary:
		//     Determine if timer is active.
		private bool _IsTimerDefined = false;
		//
		// Summary:
		//     Temporary draw count.
		private int _DrawCount = 0;
		//
		// Summary:
		//     Contains parameters for painting.
		private PaintParams _PaintParams;
		//
		// Summary:
		//     Create new instance of MapPainter
		public MapPainter(GraphicMaster graphicMaster, ThreadNotifierControl control)
		{
			this._GraphicMaster = graphicMaster;
			this._Control = control;
		}
		//
		// Summary:
		//     Gets value defining if painter is running or not
		public bool IsRunning
		{
			get
			{
				// False before the first RepaintAsync, because the worker is created lazily and is
				// still null then.
				return this._BackgroundWorker != null && this._BackgroundWorker.IsBusy;
			}
		}
		//
		// Summary:
		//     Stops current painting.
		//     It sets CancelAsync to true in case painting process is running.
		//     This method has no effect in case of background thread.
		public void Stop()
		{
			// Returns on any background thread, which includes the thread-pool thread running
			// DoWork, so only a foreground thread can request cancellation.
			if (Thread.CurrentThread.IsBackground)
			{
				return;
			}
			object locker;
			// Monitor is reentrant, so RepaintAsync can call Stop while it already holds this lock
			// without blocking.
			Monitor.Enter(locker = Globals.locker);
			try
			{
				if (!this.IsRunning)
				{
					return;
				}
				// CancelAsync only sets CancellationPending; Loop sees it through IsPaintCanceled
				// and stops at the next checked record.
				this._BackgroundWorker.CancelAsync();
			}
			finally
			{
				Monitor.Exit(locker);
			}
		}
		//
		// Summary:
		//     Repaint asynchronously.
		public void RepaintAsync(Grapher grapher, RectReal mapArea, Graphics graphics, Region region)
		{
			object locker;
			Monitor.Enter(locker = Globals.locker);
			try
			{
				// Only the latest request is kept: if three calls arrive during one paint, only
				// the third is restarted.
				this._RestartPaintParams = null;
				if (this.IsRunning)
				{
					// The current DataSource and Selection are captured now, and printing mode is
					// always PrintMode.All for asynchronous paints.
					this._RestartPaintParams = new PaintParams(mapArea, this._GraphicMaster.DataSource, graphics, grapher, this._GraphicMaster.Selection, PrintMode.All, region);
					this.Stop();
				}
				else
				{
					// The worker and its three handlers are set up once and reused, so each event
					// fires once per run.
					if (this._BackgroundWorker == null)
					{
						this._BackgroundWorker = new BackgroundWorker();
						this._BackgroundWorker.WorkerReportsProgress = true;
						this._BackgroundWorker.WorkerSupportsCancellation = true;
						this._BackgroundWorker.ProgressChanged += this.BackgroundWorker_ProgressChanged;
						this._BackgroundWorker.RunWorkerCompleted += this.BackgroundWorker_RunWorkerCompleted;
						this._BackgroundWorker.DoWork += this.BackgroundWorker_DoWork;
					}
					// Cleared so a flag left over from a cancelled pass cannot stop the new pass
					// at its first check.
					this._Canceled = false;
					Thread.Sleep(10);
					// DoWork receives this PaintParams as e.Argument.
					this._BackgroundWorker.RunWorkerAsync(new PaintParams(mapArea, this._GraphicMaster.DataSource, graphics, grapher, this._GraphicMaster.Selection, PrintMode.All, region));
				}
			}
			finally
			{
				Monitor.Exit(locker);
			}
		}
		//
		// Summary:
		//     Event handler for run worker completed.
		private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Disposes the graphics and region that Loop stored, so callers of RepaintAsync hand
			// over ownership of both objects.
			if (this._PaintParams.Graphics != null)
			{
				this._PaintParams.Graphics.Dispose();
				this._PaintParams.Graphics = null;
			}

			if (this._PaintParams.Region != null)
			{
				this._PaintParams.Region.Dispose();
				this._PaintParams.Region = null;
			}
			if (this._Control != null)
			{
				// When off the control's thread, EndRepaint and OnRepaintAsyncCompleted are queued
				// with BeginInvoke in that order; otherwise they run directly in the same order.
				if (this._Control.InvokeRequired)
				{
					this._Control.BeginInvoke(new ControlInvoker(this._GraphicMaster.EndRepaint));
					this._Control.BeginInvoke(new ControlInvoker(this._Control.OnRepaintAsyncCompleted));
				}
				else
				{
					this._GraphicMaster.EndRepaint();
					this._Control.OnRepaintAsyncCompleted();
				}
			}
			// The worker is no longer busy when this event is raised, so RepaintAsync starts the
			// saved request instead of saving it again.
			if (this._RestartPaintParams != null)
			{
				this.RepaintAsync(this._RestartPaintParams.Grapher, this._RestartPaintParams.MapArea, this._RestartPaintParams.Graphics, this._RestartPaintParams.Region);
			}
		}
		//
		// Summary:
		//     Event handler for progress changed.
		private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Progress comes from IsPaintCanceled after a batch of draws and makes the control
			// repaint with what has been drawn so far.
			if (this._Control != null)
			{
				if (this._Control.InvokeRequired)
				{
					this._Control.BeginInvoke(new ControlInvoker(this.DoRefresh));
				}
				else
				{
					this._Control.Invalidate();
				}
			}
		}
		//
		// Summary:
		//     Invokes control when invoke is required.
		private void DoRefresh()
		{
			this._Control.Invalidate();
		}
		//
		// Summary:
		//     Event handler for do work.
		private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Loop's return becomes e.Cancel, which sets Cancelled on the completion event
			// arguments.
			e.Cancel = this.Loop(e.Argument);
		}
		//
		// Summary:
		//     Determines if painting is canceled or not.
		//
		// Returns:
		//     Returns true if painting is canceled and false otherwise.
		private bool IsPaintCanceled()
		{
			// Once set, the flag stays true for the rest of the pass, so every later check also
			// cancels.
			if (this._Canceled)
			{
				return true;
			}
			// A RefreshFrequency of zero or less falls back to 5000 draws between refreshes.
			long refreshFrequency = (this._PaintParams.DataSource.RefreshFrequency > 0L) ? this._PaintParams.DataSource.RefreshFrequency : 5000L;
			// On the worker, a pending cancellation wins; otherwise a progress report is sent once
			// more than refreshFrequency records have been counted, for example at the 5001st with
			// the default, and the count restarts.
			if (this.IsRunning)
			{
				if (this._BackgroundWorker.CancellationPending)
				{
					this._Canceled = true;
					return true;
				}
				if (refreshFrequency > 0L && this._DrawCount > refreshFrequency)
				{
					this._BackgroundWorker.ReportProgress(this._DrawCount);
					this._DrawCount = 0;
				}
			}
			else if (this._IsTimerDefined && this._DrawCount > refreshFrequency)
			{
				// Without a worker, the data source's repaint-timer callback runs at the same
				// interval and may set _Canceled to stop the pass.
				this._PaintParams.DataSource.OnRepaintTimer(ref this._Canceled);
				if (this._Canceled)
				{
					return true;
				}
				this._DrawCount = 0;
			}
			return false;
		}
		//
		// Summary:
		//     This is main method which executes each background worker's step.
		//
		// Parameters:
		//   obj:
		//      Paint parameters.
		//
		// Returns:
		//     Returns true if painting is canceled or false otherwise.
		public bool Loop(object obj)
		{
			// Throws InvalidCastException if the argument is not a PaintParams.
			PaintParams paintParams = (PaintParams)obj;

			// Stored so IsPaintCanceled and the completion handler can reach the data source,
			// graphics and region of the current pass.
			this._PaintParams = paintParams;

			DataSource dataSource = paintParams.DataSource;

			Selection selection = paintParams.Selection;
			PrintMode printMode = paintParams.PrintMode;
			RectReal mapArea = paintParams.MapArea;
			Grapher grapher = paintParams.Grapher;
			Graphics graphics = paintParams.Graphics;
			System.Drawing.Region region = paintParams.Region;

			// The raw value decides only whether the timer is used; IsPaintCanceled applies its
			// own fallback.
			long refreshFrequency = (dataSource != null) ? dataSource.RefreshFrequency : 0L;
			int shapeIndex;
			int selectionIndex;
			int totalRowCount = 0;
			bool doPaint;
			bool hasSelection;
			bool layerInSelection;
			bool isBeforePaintShape;
			bool isAfterPaintShape;
			bool result;
			bool isLayerBeforePaintShape;
			bool useLayerStyle;
			bool isLayerAfterPaintShape;
			bool overrideSymbolHeight;
			bool penAssigned = false;
			bool brushAssigned = false;
			Layer layer;
			double symbolHeight = 0;
			FillStyle brushStyle = FillStyle.None;
			// With nothing to paint, Loop returns true, which the worker reports as cancelled.
			if (dataSource == null || dataSource.Layers.Count == 0 || !dataSource.IsOpened || grapher.CurrentParams.VisualWindow.IsEmpty())
			{
				result = true;
			}
			else
			{
				RectReal visualWindow = grapher.CurrentParams.VisualWindow;
				bool isScreen = !grapher.IsPrinter;
				isBeforePaintShape = dataSource.OnIsBeforePaintShape();
				isAfterPaintShape = dataSource.OnIsAfterPaintShape();
				// The timer is used only when no worker paint is busy, on screen, with a frequency
				// above 1, and when the data source opts in.
				this._IsTimerDefined = (!this.IsRunning && isScreen && refreshFrequency > 1L && dataSource.OnIsRepaintTimer());
				// Printing sums the rows of opened, non-empty layers as the progress denominator,
				// e.g. layers of 300 and 700 rows give 1000; visibility and zoom are not
				// considered.
				if (!isScreen)
				{
					totalRowCount = 0;
					for (int i = 0; i < dataSource.Layers.Count; i++)
					{
						layer = dataSource.Layers[i];
						int rowCount = layer.GetRowCount();
						if (layer.IsOpened && rowCount != 0)
						{
							totalRowCount += rowCount;
						}
					}
					dataSource.OnPrintBegin();
				}
				dataSource.OnBeforePaintLayers(mapArea, graphics, grapher);
				// Holds one reusable shape per registered shape type, indexed by ShapeIndex,
				// created on first use and reloaded for each record.
				BaseShape[] shapes = new BaseShape[Globals.RegisteredShapes.Count];
				hasSelection = (selection != null && selection.Count > 0);
				this._DrawCount = 0;
				try
				{
					this._Canceled = false;
					BaseShape baseShape;
					for (int i = 0; i < dataSource.Layers.Count; i++)
					{
						layer = dataSource.Layers[i];
						// A layer is drawn only if it is opened, visible, and both it and its
						// thematics are in zoom range for the grapher.
						if (layer.IsOpened && layer.Visible && layer.IsInZoomRange(grapher) && layer.Thematics.IsInZoomRange(grapher))
						{
							// The data source paints owner-drawn layers whole; no per-shape loop
							// or cancellation check runs for them.
							if (layer.IsOwnerDraw)
							{
								if (dataSource.OnIsOwnerDrawLayerPaint())
								{
									dataSource.OnOwnerDrawLayerPaint(layer, grapher, graphics, mapArea);
								}
							}
							else
							{
								// The layer can veto its whole paint; continue then also skips its
								// after-paint hooks and the cancellation check after the layer.
								if (layer.OnIsBeforePaintLayer())
								{
									doPaint = true;
									layer.OnBeforePaintLayer(grapher, graphics, mapArea, ref doPaint);
									if (!doPaint)
									{
										continue;
									}
								}
								// -1 unless the layer has a selection entry; layerInSelection
								// guards every selection[selectionIndex] lookup below.
								selectionIndex = -1;
								if (hasSelection)
								{
									selectionIndex = selection.IndexOf(layer);
									layerInSelection = (selectionIndex >= 0);
								}
								else
								{
									layerInSelection = false;
								}
								IShapeEnumerator enumerator = layer.GetEnumerator();
								Pen pen = null;
								Brush brush = null;
								useLayerStyle = false;
								// Labels are drawn only if a renderer applies and Prepare
								// succeeds.
								bool hasLabels = layer.LabelRenderer.HasRenderer(grapher);
								if (hasLabels)
								{
									hasLabels = layer.LabelRenderer.Prepare(grapher, graphics, visualWindow, enumerator);
								}
								// Thematic renderers take precedence; the layer's own pen and
								// brush are built only without them, and a transparent brush
								// leaves brush null with FillStyle.None.
								bool hasThematics = layer.Thematics.HasRenderers(grapher);
								if (hasThematics)
								{
									layer.Thematics.Prepare(layer, grapher, graphics, visualWindow, enumerator);
								}
								else
								{
									if (layer.UsePen)
									{
										pen = new Pen(layer.PenColor, layer.PenWeight);
										useLayerStyle = true;
									}
									if (layer.UseBrush)
									{
										if (layer.SetBrushTransparent)
										{
											brush = null;
											brushStyle = FillStyle.None;
										}
										else
										{
											brush = new SolidBrush(layer.BrushColor);
											brushStyle = FillStyle.Solid;
										}
										useLayerStyle = true;
									}
								}
								isLayerBeforePaintShape = layer.OnIsBeforePaintShape();
								isLayerAfterPaintShape = layer.OnIsAfterPaintShape();
								// The override, given in points, is converted to real Y units once
								// per layer and applied to PlaceShape symbols.
								overrideSymbolHeight = (layer.OverrideSymbolHeight > 0f);
								if (overrideSymbolHeight)
								{
									symbolHeight = grapher.PointsToRealY(layer.OverrideSymbolHeight);
								}

								// The filter limits enumeration to mapArea; CancelFilter in the
								// finally block removes it on break, return or exception.
								enumerator.SetGraphicFilter(mapArea, true);
								enumerator.Reset();
								try
								{
									while (enumerator.MoveNext())
									{
										// Deleted or off-view records still count toward
										// _DrawCount, so refresh and cancel checks keep running
										// while many records are skipped.
										if (enumerator.IsDeleted || !Globals.IsRectVisible(enumerator.Bounds, mapArea))
										{
											this._DrawCount++;
											if (!isScreen || !this.IsPaintCanceled())
											{
												continue;
											}
											break;
										}
										int oid = enumerator.Oid;
										// Print modes apply only to printers: Selection keeps only
										// selected ids of selected layers, ExcludeSelection drops
										// them, and neither skip is counted.
										if (!isScreen && printMode != PrintMode.All)
										{
											if (printMode == PrintMode.Selection)
											{
												if (!layerInSelection || !selection[selectionIndex].IsSelected(oid))
												{
													continue;
												}
											}
											else if (printMode == PrintMode.ExcludeSelection && layerInSelection && selection[selectionIndex].IsSelected(oid))
											{
												continue;
											}
										}
										shapeIndex = enumerator.ShapeIndex;
										if (shapes[shapeIndex] == null)
										{
											shapes[shapeIndex] = Globals.CreateShape(shapeIndex, enumerator.NumPoints);
										}
										baseShape = shapes[shapeIndex];
										enumerator.LoadShape(baseShape);
										// Selected mode needs a screen, a selected layer and a
										// selected id, so printed output is never highlighted.
										ShapeDrawMode drawMode = (!isScreen || !layerInSelection || selection.Count <= 0 || !selection[selectionIndex].IsSelected(oid)) ? ShapeDrawMode.None : ShapeDrawMode.Selected;
										// A veto from the data source hook is counted like a
										// skipped record.
										if (isBeforePaintShape)
										{
											doPaint = true;
											dataSource.OnBeforePaintShape(layer, oid, baseShape, grapher, graphics, mapArea, drawMode, ref doPaint);
											if (!doPaint)
											{
												this._DrawCount++;
												if (!isScreen || !this.IsPaintCanceled())
												{
													continue;
												}
												break;
											}
										}
										if (isLayerBeforePaintShape)
										{
											doPaint = true;
											layer.OnBeforePaintShape(layer, oid, baseShape, grapher, graphics, mapArea, drawMode, ref doPaint);
											if (!doPaint)
											{
												this._DrawCount++;
												if (!isScreen || !this.IsPaintCanceled())
												{
													continue;
												}
												break;
											}
										}
										if (overrideSymbolHeight && baseShape is PlaceShape)
										{
											baseShape.SymbolStyle.Height = symbolHeight;
										}
										// Normal-mode shapes with any style go to the thematic
										// renderers; selected or style-less shapes use their own
										// Draw.
										if (drawMode == ShapeDrawMode.None && hasThematics && (baseShape.PenStyle != null || baseShape.BrushStyle != null || baseShape.SymbolStyle != null))
										{
											layer.Thematics.DrawShapeToRenderers(layer, oid, baseShape, grapher, graphics, visualWindow, region, drawMode);
										}
										else
										{
											// The layer's pen and brush are lent only to styles
											// with no custom one, and the flags let them be taken
											// back after Draw, before the disposal below could
											// dispose the layer's shared objects.
											if (drawMode == ShapeDrawMode.None && useLayerStyle)
											{
												penAssigned = false;
												if (layer.UsePen && baseShape.PenStyle != null && baseShape.PenStyle.CustomPen == null)
												{
													baseShape.PenStyle.CustomPen = pen;
													penAssigned = true;
												}
												brushAssigned = false;
												if (layer.UseBrush && baseShape.BrushStyle != null && baseShape.BrushStyle.CustomBrush == null)
												{
													baseShape.BrushStyle.CustomBrush = brush;
													baseShape.BrushStyle.Style = brushStyle;
													brushAssigned = true;
												}
											}
											Bitmap image = null;
											// Image shapes are clipped to mapArea, others to
											// visualWindow; the image returned through ref is not
											// used.
											baseShape.Draw(grapher, ref image, graphics, (baseShape is ImageShape) ? mapArea : visualWindow, region, drawMode);
											if (drawMode == ShapeDrawMode.None && useLayerStyle)
											{
												if (penAssigned)
												{
													baseShape.PenStyle.CustomPen = null;
												}
												if (brushAssigned)
												{
													baseShape.BrushStyle.CustomBrush = null;
												}
											}
										}
										if (hasLabels)
										{
											layer.LabelRenderer.Draw(oid, baseShape, grapher, graphics, visualWindow, region, drawMode);
										}
										// Custom pens and brushes still attached are disposed and
										// cleared so the reused shape starts clean for the next
										// record; the lent layer ones were detached above.
										if (baseShape.PenStyle != null && baseShape.PenStyle.CustomPen != null)
										{
											baseShape.PenStyle.CustomPen.Dispose();
											baseShape.PenStyle.CustomPen = null;
										}
										if (baseShape.BrushStyle != null && baseShape.BrushStyle.CustomBrush != null)
										{
											baseShape.BrushStyle.CustomBrush.Dispose();
											baseShape.BrushStyle.CustomBrush = null;
										}
										if (isAfterPaintShape)
										{
											dataSource.OnAfterPaintShape(layer, oid, baseShape, grapher, graphics, mapArea, drawMode);
										}
										if (isLayerAfterPaintShape)
										{
											layer.OnAfterPaintShape(layer, oid, baseShape, grapher, graphics, mapArea, drawMode);
										}
										this._DrawCount++;
										if (isScreen)
										{
											if (!this.IsPaintCanceled())
											{
												continue;
											}
											break;
										}
										else
										{
											// When the data source opts in, progress is reported
											// every PrintFrequency draws; a cancel returns at
											// once, and the finally blocks still run CancelFilter,
											// OnAfterPaintLayers and OnPrintEnd.
											if (dataSource.OnIsPrintProgress() && this._DrawCount >= dataSource.PrintFrequency)
											{
												// _DrawCount restarts after each report, so with
												// PrintFrequency 100 and 1000 rows each report gets
												// 100 * 100 / 1000 = 10; with no rows counted, the
												// division gives infinity and Min caps it at 100.
												int percent = (int)System.Math.Min(100.0, this._DrawCount * 100.0 / totalRowCount);
												this._Canceled = false;
												dataSource.OnPrintProgress(percent, ref this._Canceled);
												if (this._Canceled)
												{
													return true;
												}
												this._DrawCount = 0;
											}
										}
									}
								}
								finally
								{
									enumerator.CancelFilter();
									if (layer.OnIsAfterPaintLayer())
									{
										layer.OnAfterPaintLayer(grapher, graphics, mapArea);
									}
									if (hasLabels)
									{
										layer.LabelRenderer.UnPrepare(grapher, graphics, visualWindow);
									}
									if (hasThematics)
									{
										layer.Thematics.UnPrepare(layer, grapher, graphics, visualWindow);
									}
									// The layer pen and brush are disposed once here, after every
									// record is done with them.
									if (useLayerStyle)
									{
										if (pen != null)
										{
											pen.Dispose();
										}
										if (brush != null)
										{
											brush.Dispose();
										}
									}
								}
								// Checked again after each layer, so a cancel during the last
								// record of a layer stops the remaining layers.
								if (this.IsPaintCanceled())
								{
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (isScreen)
					{
						// The grid is skipped only when a worker paint has cancellation pending.
						if (!this.IsRunning || (this.IsRunning && !this._BackgroundWorker.CancellationPending))
						{
							this._GraphicMaster.OnDrawGrid(graphics, visualWindow);
						}
					}
					// Runs even after a cancel or exception, and printing always ends with
					// OnPrintEnd.
					dataSource.OnAfterPaintLayers(mapArea, graphics, grapher);
					if (!isScreen)
					{
						dataSource.OnPrintEnd();
					}
				}
				result = this._Canceled;
			}
			return result;
		}
		//
		// Summary:
		//     Paint all shapes synchronously.
		//
		// Parameters:
		//   mapArea:
		//      Real rectangle defining position.
		//
		//   dataSource:
		//      Data source.
		//
		//   graphics:
		//      Reference to System.Drawing.Graphics object.
		//
		//   grapher:
		//      Grapher used for painting.
		//
		//   selection:
		//      Defines current selection.
		//
		//   printMode:
		//      Print mode.
		//
		//   region:
		//      Reference to System.Drawing.Region object.
		public void PaintShapes(RectReal mapArea, DataSource dataSource, Graphics graphics, Grapher grapher, Selection selection, PrintMode printMode, System.Drawing.Region region)
		{
			// Runs on the calling thread with the given print mode; the result is discarded and,
			// unlike the asynchronous path, the graphics and region are not disposed here.
			this.Loop(new PaintParams(mapArea, dataSource, graphics, grapher, selection, printMode, region));
		}
	}
}
