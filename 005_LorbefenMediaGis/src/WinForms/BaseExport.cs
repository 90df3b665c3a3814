/*
 * Exports one named layer of DataSource to a target format that subclasses supply through
 * ExportInitialize, ExportShape and ExportEnd. Execute finds the layer and calls ExportInitialize.
 * It then walks the rows from First to Eof, skipping deleted rows and, when filtering by
 * selection, rows that are not selected. Each remaining row's shape is loaded, its points are
 * optionally converted, and the shape is passed to ExportShape. Once initialization has succeeded,
 * ExportEnd runs in a finally block, even if the loop stops early or throws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
    [ToolboxItem(false)]
    public class BaseExport : BaseImportFile
    {
        /// <summary>
        /// When true, only rows selected in the first graphic master's selection for this layer are
        /// exported; if that master or that selection is absent, every row is exported.
        /// </summary>
        private bool _exportSelection;
        private IContainer components;

        public BaseExport()
        {
            InitializeComponent();
        }

        public BaseExport(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public bool ExportSelection
        {
            get { return _exportSelection; }

            set { _exportSelection = value; }
        }

        /// <summary>
        /// Execute goes on only when this returns true; the base returns false, so a subclass must
        /// override it to export anything, and ExportEnd is not called on failure.
        /// </summary>
        public virtual bool ExportInitialize()
        {
            return false;
        }

        /// <summary>
        /// Returning false ends the row loop, but Execute still returns true.
        /// </summary>
        public virtual bool ExportShape(Layer sourceLayer, BaseShape shape)
        {
            return false;
        }

        public virtual void ExportEnd()
        {
        }

        /// <summary>
        /// Returns false only for a missing data source, an unknown layer name or a failed
        /// initialization; a cancel from the progress handler still returns true.
        /// </summary>
        public bool Execute()
        {
            if (DataSource == null)
            {
                return false;
            }

            Layer sourceLayer = DataSource.Layers.LayerByName(LayerName);

            if (sourceLayer == null)
            {
                return false;
            }

            if (!ExportInitialize())
            {
                return false;
            }

            GraphicMaster gmaster = (DataSource.GraphicMasters.Count == 0) ? null : DataSource.GraphicMasters[0];
            SelectionLayer selection = null;

            if (ExportSelection && gmaster != null)
            {
                int selIndex = gmaster.Selection.IndexOf(sourceLayer);

                if (selIndex >= 0)
                {
                    selection = gmaster.Selection[selIndex];
                }
            }

            Grapher  grapher = (gmaster == null) ? null : gmaster.Grapher;
            bool     proceed;
            int      count, total;
            BaseShape shape;

            try
            {
                // Keeps the progress divisor at least 1 so an empty layer cannot divide by zero.
                total = Math.Max(1, sourceLayer.GetRowCount());
                sourceLayer.First();
                count = 0;

                // One reusable shape per registered shape type, indexed by the row's ShapeIndex
                // and created on first use; every row of a type is loaded into the same instance,
                // so ExportShape must not keep the shape after it returns.
                var sourceShapes = new BaseShape[Globals.RegisteredShapes.Count];

                while (!sourceLayer.Eof())
                {
                    try
                    {
                        // Counted before the skip checks, so progress includes deleted and
                        // unselected rows; row 50 of 200 reports 25 percent.
                        count++;

                        if (OnIsFileProgress())
                        {
                            proceed = true;

                            OnFileProgress(FileName, (int)Math.Round((double)count / total * 100d), count, 0, ref proceed);

                            if (!proceed)
                            {
                                break;
                            }

                            // Lets the UI repaint and process a cancel while the loop blocks the
                            // UI thread.
                            Application.DoEvents();
                        }

                        if (sourceLayer.CurrentRow.IsDeleted)
                        {
                            continue;
                        }

                        if (selection != null && !selection.IsSelected(sourceLayer.CurrentRow.Oid))
                        {
                            continue;
                        }

                        int shapeIndex = sourceLayer.CurrentRow.ShapeIndex;

                        if (sourceShapes[shapeIndex] == null)
                        {
                            sourceShapes[shapeIndex] = Globals.CreateShape(shapeIndex, 4);
                        }

                        shape = sourceShapes[shapeIndex];

                        sourceLayer.CurrentRow.LoadShape(shape);

                        if (OnIsConvert())
                        {
                            shape.BeginUpdate();

                            for (int i = 0; i < shape.Points.Count; i++)
                            {
                                PointReal point = shape.Points[i];

                                OnConvert(ref point);

                                // Writes back only points the converter actually changed.
                                if (!point.IsEqualTo(shape.Points[i]))
                                {
                                    shape.Points[i] = point;
                                }
                            }

                            shape.EndUpdate();

                            // Bounds are recomputed after conversion; grapher is null when there
                            // is no graphic master.
                            shape.UpdateBounds(grapher);
                        }

                        if (!ExportShape(sourceLayer, shape))
                        {
                            break;
                        }
                    }
                    finally
                    {
                        // Advancing in finally means the continue paths still move to the next
                        // row; without it they would revisit the same row forever.
                        sourceLayer.Next();
                    }
                }
            }
            finally
            {
                ExportEnd();
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
