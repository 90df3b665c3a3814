/*
 * Tests the Cad store and MemoryCad through their public members. Most tests build a fresh drawing
 * with one layer named Shapes, add squares from the Square helper and read them back. The checks
 * cover LoadShape and GetAllRecords, the enumerator's window filter, the accept events, the
 * selection-to-polygon command, XML save and open, column copying and the R-tree rebuild. Every
 * Cad sits in a using block, and the XML test deletes its temporary file in finally so that a
 * failing assertion leaves no file behind.
 */
using System.Collections.Generic;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MemCad;
using Xunit;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    public class CoreCadTests
    {
        /// <summary>
        /// New runs before AddLayer so the layer goes into an empty drawing; the index AddLayer
        /// returns picks that layer out of Layers.
        /// </summary>
        static Layer NewLayer(Cad cad)
        {
            cad.New();
            return cad.Layers[cad.AddLayer("Shapes")];
        }

        [Fact]
        public void AddFindUpdateAndDeleteShapes()
        {
            using (Cad cad = new Cad())
            {
                Layer layer = NewLayer(cad);
                int first = layer.AddShape(Square(0, 0, 10));
                int second = layer.AddShape(Square(50, 50, 10));

                // Square(x, y, size) spans x..x+size and y..y+size, so the first square's bounds
                // run from 0,0 to 10,10.
                Assert.Equal(new RectReal(0, 0, 10, 10), layer.LoadShape(first).Bounds);
                layer.UpdateShape(first, Square(20, 30, 5));
                // After UpdateShape the same oid holds the new square: 20+5 and 30+5 give the far
                // corner 25,35.
                Assert.Equal(new RectReal(20, 30, 25, 35), layer.LoadShape(first).Bounds);

                Assert.True(layer.DeleteShape(second));
                // The delete returns true, and from then on only the first oid is listed.
                Assert.Equal(new List<int> { first }, layer.GetAllRecords());
            }
        }

        [Fact]
        public void WindowQueryReturnsOnlyShapesInTheWindow()
        {
            using (Cad cad = new Cad())
            {
                Layer layer = NewLayer(cad);
                // More shapes than one R-tree page holds, so the tree has to split.
                var inside = new List<int>();
                for (int i = 0; i < 10; i++)
                    for (int j = 0; j < 10; j++)
                    {
                        int oid = layer.AddShape(Square(i * 100, j * 100, 10));
                        // The squares sit at multiples of 100 on a 10 x 10 grid. Only i = 2..3 (x
                        // 200..310) and j = 5..7 (y 500..710) fall inside the window 195..350 by
                        // 495..750, which makes six expected oids.
                        if (i >= 2 && i <= 3 && j >= 5 && j <= 7)
                            inside.Add(oid);
                    }

                IShapeEnumerator enumerator = layer.GetEnumerator();
                // Reset is called after the filter is set and before the first MoveNext, so the
                // walk starts under the window.
                enumerator.SetGraphicFilter(new RectReal(195, 495, 350, 750), false);
                var found = new List<int>();
                enumerator.Reset();
                while (enumerator.MoveNext())
                    found.Add(enumerator.Oid);
                // CancelFilter lifts the window once the walk is done.
                enumerator.CancelFilter();

                // The enumerator's order is not relied on. The found oids are sorted, while inside
                // was filled in adding order, so the comparison expects oids to rise as shapes are
                // added.
                found.Sort();
                Assert.Equal(inside, found);
            }
        }

        [Fact]
        public void AcceptHandlersAnswerReachesTheCaller()
        {
            using (Cad cad = new Cad())
            {
                Layer layer = NewLayer(cad);
                int oid = layer.AddShape(Square(0, 0, 10));
                // Both handlers set Accept to false. Both ref flags start true and must come back
                // false from OnBeforeDragDrop and OnIsControlPointSelectable.
                cad.BeforeDragDrop += (s, e) => e.Accept = false;
                cad.IsControlPointSelectable += (s, e) => e.Accept = false;

                bool drop = true, selectable = true;
                cad.OnBeforeDragDrop(layer, oid, ref drop);
                cad.OnIsControlPointSelectable(layer.LoadShape(oid), layer, oid, 0, ControlPointType.CP_VERTICE, ref selectable);

                Assert.False(drop);
                Assert.False(selectable);
            }
        }

        [Fact]
        public void SelectionToPolygonConvertsALongPolyline()
        {
            using (Cad cad = new Cad())
            using (GraphicMaster map = new GraphicMaster())
            {
                Layer layer = NewLayer(cad);
                // Setting DataSource ties the map's selection and its SelectionToPolygon command
                // to this Cad.
                map.DataSource = cad;
                PolylineShape line = new PolylineShape(new[] { new PointReal(0, 0), new PointReal(10, 0), new PointReal(10, 10) });
                // The line's bounds are computed before it is stored.
                line.UpdateBounds(null);
                map.Selection.Add(layer, layer.AddShape(line));

                map.SelectionToPolygon();

                // The line is replaced by a closed polygon through its three points.
                List<int> left = layer.GetAllRecords();
                Assert.Single(left);
                Assert.IsType<PolygonShape>(layer.LoadShape(left[0]));
                // The expected count is four: the line's three points plus the first point again.
                Assert.Equal(4, layer.LoadShape(left[0]).Points.Count);
            }
        }

        [Fact]
        public void SavedXmlOpensWithTheSameShapes()
        {
            // A random name in the temp folder keeps runs from clashing; the finally block removes
            // the file whatever the outcome.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                using (Cad cad = new Cad())
                {
                    Layer layer = NewLayer(cad);
                    layer.AddShape(Square(0, 0, 10));
                    layer.AddShape(Square(40, 10, 20));
                    cad.Save(file);
                }
                using (Cad cad = new Cad())
                {
                    // Opening replaces the open drawing's tables with the file's.
                    cad.New();
                    cad.Open(file);
                    // Layers is also indexed by name, so the layer is found under the name it was
                    // saved with.
                    Layer layer = cad.Layers["Shapes"];
                    var bounds = new List<RectReal>();
                    foreach (int oid in layer.GetAllRecords())
                        bounds.Add(layer.LoadShape(oid).Bounds);
                    // The second square gives 40+20 and 10+20, so its far corner is 60,30.
                    // GetAllRecords is expected to return the shapes in the order they were added.
                    Assert.Equal(new[] { new RectReal(0, 0, 10, 10), new RectReal(40, 10, 60, 30) }, bounds);
                }
                using (Cad cad = new Cad())
                {
                    // A new instance, never opened, loads the file too.
                    cad.Open(file);
                    Assert.True(cad.IsOpened);
                    Assert.Equal(2, cad.Layers["Shapes"].GetAllRecords().Count);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MemoryCadCopiesEventsAndTheSourceKeepsThem()
        {
            using (MemoryCad cad = new MemoryCad())
            {
                cad.New();
                // Add returns the Events column, and the test keeps it so it can set Value before
                // each AddShape, which stores the collection's current values with the shape.
                var columns = new DBColumnCollection();
                DBColumn events = columns.Add("Events", typeof(byte[]));
                Layer layer = cad.Layers[cad.AddLayer("Shapes", columns)];
                events.Value = new byte[] { 1 };
                int source = layer.AddShape(Square(0, 0, 10), columns);
                events.Value = new byte[] { 2 };
                int dest = layer.AddShape(Square(20, 0, 10), columns);

                // Values are copied from source to dest. The loop then moves to each record with
                // Go and expects 1 in both, so dest's 2 was overwritten and source was left as it
                // was.
                layer.CopyDBColumnsValues(source, dest);
                foreach (int oid in new[] { source, dest })
                {
                    layer.Go(oid);
                    Assert.Equal(new byte[] { 1 }, layer.Columns["Events"].Value);
                }
            }
        }

        [Fact]
        public void MemoryCadRebuildKeepsIndexZeroShapesOutOfTheTree()
        {
            using (MemoryCad cad = new MemoryCad())
            {
                cad.New();
                Layer layer = cad.Layers[cad.AddLayer("Shapes")];
                layer.AddShape(Square(0, 0, 10));
                layer.AddShape(new NoneShape());

                // After RebuildTree, FillFactor must report one entry: the square is indexed and
                // the NoneShape is not.
                layer.RebuildTree();
                int nodes = 0, entries = 0;
                // FillFactor fills both counters by ref; only the entry count is checked.
                layer.RTree.FillFactor(ref nodes, ref entries);
                Assert.Equal(1, entries);
            }
        }
    }
}
