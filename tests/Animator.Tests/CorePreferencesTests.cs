/*
 * Checks that Preferences written to an XML file and read into a fresh instance keep the changed
 * settings: arc segment count, default pen colour, thickness, line and dash style, default font
 * name and style, and the grid flags and colour.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Lorbefen.MediaGis.Core;
using Xunit;

namespace Animator.Tests
{
    public class CorePreferencesTests
    {
        [Fact]
        public void XmlRoundTripKeepsChangedStyles()
        {
            // A random name under the temp folder keeps runs from sharing a file, and the finally
            // block deletes it even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                Preferences saved = new Preferences();
                saved.ArcSegs = 33;
                saved.DefPenStyle.Color = Color.FromArgb(255, 10, 20, 30);
                saved.DefPenStyle.Thickness = 2.5f;
                saved.DefPenStyle.Style = LineStyle.UseDashStyle;
                saved.DefPenStyle.DashStyle = DashStyle.DashDot;
                saved.DefFontStyle.Name = "Courier New";
                saved.DefFontStyle.Style = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                saved.GridInfo.ShowGrid = true;
                saved.GridInfo.SnapToGrid = true;
                saved.GridInfo.GridColor = Color.FromArgb(255, 1, 2, 3);
                saved.WriteXml(file);

                // Reading into a separate new instance means every asserted value can only have
                // come from the file.
                Preferences loaded = new Preferences();
                loaded.ReadXml(file);

                Assert.Equal(33, loaded.ArcSegs);
                // Colours are compared as ARGB integers because Color equality also compares names
                // and known-colour state, which can differ when the channel values match.
                Assert.Equal(saved.DefPenStyle.Color.ToArgb(), loaded.DefPenStyle.Color.ToArgb());
                Assert.Equal(2.5f, loaded.DefPenStyle.Thickness);
                Assert.Equal(LineStyle.UseDashStyle, loaded.DefPenStyle.Style);
                Assert.Equal(DashStyle.DashDot, loaded.DefPenStyle.DashStyle);
                Assert.Equal("Courier New", loaded.DefFontStyle.Name);
                Assert.Equal(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, loaded.DefFontStyle.Style);
                Assert.True(loaded.GridInfo.ShowGrid);
                Assert.True(loaded.GridInfo.SnapToGrid);
                // DrawAsCross is never set on the saved side, so this checks that the round trip
                // does not switch it on.
                Assert.False(loaded.GridInfo.DrawAsCross);
                Assert.Equal(saved.GridInfo.GridColor.ToArgb(), loaded.GridInfo.GridColor.ToArgb());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
