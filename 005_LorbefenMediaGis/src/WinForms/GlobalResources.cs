/*
 * Loads the snap-marker bitmaps and tool cursors from resources embedded in the assembly that
 * defines Commander, and keeps them in static fields for the WinForms layer. The static
 * constructor runs before any field is first read, so callers need no setup call. Each bitmap has
 * the colour of its bottom-left pixel made transparent. A resource that is missing is skipped, and
 * afterwards the focused and unfocused markers and each cursor fall back to a blank bitmap or a
 * system cursor. Slots in AccuSnapPictures have no fallback and stay null when their resource is
 * absent.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
	public class GlobalResources
    {
        /// <summary>
        /// Holds 11 slots, indexed in the order of picResNames in the static constructor: index 0
        /// is the end-point marker and index 10 the bisector marker.
        /// </summary>
        public static Bitmap[] AccuSnapPictures;
        public static Bitmap AccuSnapPicFocused;
        public static Bitmap AccuSnapPicUnFocused;
        public static Cursor crZoomIn;
        public static Cursor crZoomOut;
        public static Cursor crScrollUp;
        public static Cursor crScrollDown;
        public static Cursor crRealTimeZoom;
        public static Cursor crDrawCross;
        public static Cursor crRotate;
        public static Cursor crTextTool;

        static GlobalResources()
        {
            Assembly thisExe;
            // Resources are looked up in the assembly holding Commander, so every name needs the
            // full "Lorbefen.MediaGis.WinForms.Resources." prefix; a wrong name returns null
            // rather than throwing.
            thisExe = Assembly.GetAssembly(typeof(Commander));
            // This order fixes each marker's index in AccuSnapPictures, so reordering or inserting
            // here shifts the index of every later marker.
            string[] picResNames = { "Snap_EndPoint.bmp", "Snap_MidPoint.bmp", "Snap_Center.bmp", "Snap_Intersect.bmp", "Snap_Perpend.bmp", "Snap_Tangent.bmp",
																"Snap_Nearest.bmp", "Snap_Origin.bmp", "Snap_Parallel.bmp", "Snap_KeyPoint.bmp", "Snap_Bisector.bmp" };
            Stream file;

            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.Snap_Focused.bmp");
            if (file != null)
            {
                AccuSnapPicFocused = new Bitmap(file);
                // The bottom-left pixel is taken as the background key; for a 16x16 bitmap that is
                // GetPixel(0, 15). Every pixel of that exact colour turns transparent, including
                // any inside the marker itself.
                AccuSnapPicFocused.MakeTransparent(AccuSnapPicFocused.GetPixel(0, AccuSnapPicFocused.Height - 1));
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.Snap_Unfocused.bmp");
            if (file != null)
            {
                AccuSnapPicUnFocused = new Bitmap(file);
                AccuSnapPicUnFocused.MakeTransparent(AccuSnapPicUnFocused.GetPixel(0, AccuSnapPicUnFocused.Height - 1));
                file.Close();
            }
            // The array is sized before loading, so a missing resource leaves a null slot at its
            // own index instead of shifting the entries after it.
            AccuSnapPictures = new Bitmap[picResNames.Length];
            for (int i = 0; i < picResNames.Length; i++)
            {
                file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources." + picResNames[i]);
                if (file != null)
                {
                    AccuSnapPictures[i] = new Bitmap(file);
                    // Same bottom-left transparency key as the focused and unfocused markers.
                    AccuSnapPictures[i].MakeTransparent(AccuSnapPictures[i].GetPixel(0, AccuSnapPictures[i].Height - 1));
                    file.Close();
                }
            }

            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.ZoomIn.cur");
            if (file != null)
            {
                // The stream is closed only after the cursor has been built from it.
                crZoomIn = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.ZoomOut.cur");
            if (file != null)
            {
                crZoomOut = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.ScrollUp.cur");
            if (file != null)
            {
                crScrollUp = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.ScrollDown.cur");
            if (file != null)
            {
                crScrollDown = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.RealTimeZoom.cur");
            if (file != null)
            {
                crRealTimeZoom = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.DrawCross.cur");
            if (file != null)
            {
                crDrawCross = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.Rotate.cur");
            if (file != null)
            {
                crRotate = new Cursor(file);
                file.Close();
            }
            file = thisExe.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.TextTool.cur");
            if (file != null)
            {
                crTextTool = new Cursor(file);
                file.Close();
            }

            // Without the embedded resources the markers are blank placeholders (two distinct
            // bitmaps, so focused and unfocused snaps still differ) and the cursors are system ones.
            if (AccuSnapPicFocused == null)
                AccuSnapPicFocused = new Bitmap(16, 16);
            if (AccuSnapPicUnFocused == null)
                AccuSnapPicUnFocused = new Bitmap(16, 16);
            // The null-coalescing form replaces only cursors that failed to load and keeps any
            // loaded one.
            crZoomIn = crZoomIn ?? Cursors.Cross;
            crZoomOut = crZoomOut ?? Cursors.Cross;
            crScrollUp = crScrollUp ?? Cursors.PanNorth;
            crScrollDown = crScrollDown ?? Cursors.PanSouth;
            crRealTimeZoom = crRealTimeZoom ?? Cursors.SizeNS;
            crDrawCross = crDrawCross ?? Cursors.Cross;
            crRotate = crRotate ?? Cursors.Hand;
            crTextTool = crTextTool ?? Cursors.IBeam;
        }
	}
}
