using System;
using System.IO;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Insert of a block: a group of shapes saved to a file by
    /// GraphicMaster.CreateBlockFromSelection, placed at one point and scaled to the symbol
    /// height like a PlaceShape. Without a readable block file it draws as a plain PlaceShape.
    /// </summary>
    public class BlockShape : PlaceShape
    {
        private string _BlockName;
        private Symbol _Block;

        public BlockShape()
        {
        }

        public BlockShape(PointReal p) : base(p)
        {
        }

        /// <summary>
        /// Path of the block file; setting it loads the block.
        /// </summary>
        public string BlockName
        {
            get { return _BlockName; }
            set
            {
                _BlockName = value;
                LoadBlock();
            }
        }

        private void LoadBlock()
        {
            _Block = null;
            if (string.IsNullOrEmpty(_BlockName) || !File.Exists(_BlockName))
                return;
            using (BinaryReader r = new BinaryReader(new FileStream(_BlockName, FileMode.Open, FileAccess.Read)))
            {
                _Block = new Symbol((Symbols)null, r);
            }
        }

        public override void LoadFromStream(BinaryReader r)
        {
            base.LoadFromStream(r);
            // An empty name is written as an empty string and loads back as no block.
            string name = r.ReadString();
            BlockName = name.Length > 0 ? name : null;
        }

        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);
            w.Write(_BlockName ?? string.Empty);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            if (_Block == null || _Block.Shapes.Count == 0)
            {
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
                return;
            }
            double height = SymbolStyle.Height;
            double maxSize = Math.Max(_Block.Bounds.Emax.X - _Block.Bounds.Emin.X, _Block.Bounds.Emax.Y - _Block.Bounds.Emin.Y);
            if (height == 0 || maxSize <= 0)
                return;
            PointReal insPt = HasTransform() ? Globals.TransformPoint2D(Points[0], TransformMatrix) : Points[0];
            // The block's insertion point lands on the shape's point; its larger extent is scaled
            // to the symbol height, as for PlaceShape.
            PointReal insertionPoint = _Block.InsertionPoint;
            double factor = height / maxSize;
            MatrixReal m = Globals.BuildTransformationMatrix(factor, factor, 0, insPt.X - insertionPoint.X, insPt.Y - insertionPoint.Y, insertionPoint);
            _Block.Draw(grapher, graphics, clipArea, m, drawMode);
        }
    }
}
