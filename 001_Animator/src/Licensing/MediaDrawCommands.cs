/*
 * Turns "Frame_Editor.AddMedia…" command names into editor actions pushed onto the commander.
 * Rectangles get a reshape action. Videos, images and animated GIFs are picked by file dialog,
 * then wrapped in a shape inside an add-shape or image-warp action. Common video containers are
 * first transcoded to .mgvid in the media folder by an external encoder. Images and GIFs outside
 * the images folder are copied there once the user agrees. Every file-based branch first checks
 * that the current layer exists, is opened and is visible.
 */
using System;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;
using Lorbefen.MediaGis.Core;
using Animator.MediaDrawEditor.Actions;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace Licensing
{
    /// <summary>
    /// Only static methods; no state is kept between calls.
    /// </summary>
    internal class MediaDrawCommands
    {
        #region Support Methods

        /// <summary>
        /// Returns true only when the focused map control's current layer exists, is opened and is
        /// visible; otherwise it shows a message and returns false. The &amp;&amp; chain stops at a
        /// null layer before IsOpened is read. The caller must already know that FocusedMapControl
        /// and its DataSource are non-null.
        /// </summary>
        public static bool EnsureLayerVisible(Commander commander)
        {
            bool valid = (commander.FocusedMapControl.DataSource.CurrentLayer() != null &&
                        commander.FocusedMapControl.DataSource.CurrentLayer().IsOpened &&
                        commander.FocusedMapControl.DataSource.CurrentLayer().Visible);

            if (!valid)
                XtraMessageBox.Show("The current layer is not defined or closed.");

            return valid;
        }

        /// <summary>
        /// Transcodes the input into MediaPath under the same base name with extension .mgvid; for
        /// example, clip.avi becomes clip.mgvid there. Returns that path when the encoder exits
        /// with 0. On any other exit code it shows the captured standard error and returns an empty
        /// string. Exceptions from starting the process are not caught; the finally only restores
        /// the cursor.
        /// </summary>
        public static string ConvertMediaFile(string inputFilePath)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string outputFilePath = System.IO.Path.Combine(TimelineGlobals.Preferences.MediaPath,
                    System.IO.Path.ChangeExtension(
                    System.IO.Path.GetFileName(inputFilePath), ".mgvid"));

                // The arguments template receives the input path as {0} and the output path as
                // {1}.
                string arguments = string.Format(CachePreferences.COMPRESSION_ARGUMENTS, inputFilePath, outputFilePath);

                string externalProgram = CachePreferences.FFMPEG;

                ProcessStartInfo startInfo = new ProcessStartInfo(externalProgram, arguments);
                // Runs the encoder with its own folder as working directory.
                startInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(externalProgram);

                // Redirecting standard output and error needs UseShellExecute false.
                // CreateNoWindow keeps a console from appearing.
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;

                Process compressionProcess = Process.Start(startInfo);
                compressionProcess.BeginOutputReadLine();

                // Standard error is read to the end before WaitForExit; waiting first could block
                // forever if the encoder fills the pipe buffer. Standard output is drained
                // asynchronously and discarded, so heavy output on it does not stall the process.
                System.IO.StreamReader compressionProcessError = compressionProcess.StandardError;
                string strError = compressionProcessError.ReadToEnd();

                compressionProcess.WaitForExit();

                // The exit code is read before Close, which releases the process handle it comes
                // from.
                int exitCode = compressionProcess.ExitCode;
                compressionProcess.Close();

                if (compressionProcessError != null)
                {
                    compressionProcessError.Close();
                }

                // Report error
                if (exitCode != 0)
                {
                    XtraMessageBox.Show(strError);
                    return string.Empty;
                }

                return outputFilePath;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        // Add a media shape to the current layer
        public static bool AddMediaShape(Commander commander, string commandName, string iconName)
        {
            // Stays true for every recognised command name, even when nothing is pushed. It turns
            // false only for an unknown name in the final else. Callers get false from the early
            // returns when the layer check fails, a dialog is cancelled, a copy is declined or the
            // frame grabber cannot open the file.
            bool isHandled = true;

            // Without a commander, map control or data source the method does nothing and still
            // reports the command as handled.
            if (commander == null || commander.FocusedMapControl == null || commander.FocusedMapControl.DataSource == null)
            {
                return true;
            }
            // Stays 0 by 0 for the image and GIF branches; the video branches build their size
            // from the grabbed frame instead.
            System.Drawing.Size imageSize = new Size(0, 0);
            Lorbefen.MediaGis.WinForms.Action action = null;

            BaseMapControl mapControl = EditorSession.Host.DrawEditorControl;

            TracksSource source = EditorSession.Host.Source;

            // The rectangle needs no file and no layer check; it only starts a reshape action.
            if (commandName.Equals("Frame_Editor.AddMediaRectangle")) //Rectangle has to be created and reshaped
            {
                action = new MediaDrawReshapeAction();
            }
            else if (commandName.Equals("Frame_Editor.AddMediaVideo") || 
                commandName.Equals("Frame_Editor.AddMediaVideoFromTimeline"))
            {
                if (!EnsureLayerVisible(commander)) return false;

                OpenFileDialog dlgOpen = new OpenFileDialog();
                dlgOpen.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
                dlgOpen.DefaultExt = ".mgvid";
                dlgOpen.Filter = "Media Graphics video file|*.mgvid|All files|*.*";
                dlgOpen.Title = "Open video";

                if (dlgOpen.ShowDialog() != DialogResult.OK) return false;

                string inputPath = dlgOpen.FileName;

                // The extension is lowercased and compared ignoring case. Any of these seven
                // extensions triggers conversion; other extensions, such as .mgvid, are used as
                // chosen.
                string extension = System.IO.Path.GetExtension(inputPath).ToLower();

                if (string.Compare(extension, ".mpg", true) == 0 ||
                    string.Compare(extension, ".mp4", true) == 0 ||
                    string.Compare(extension, ".wmp", true) == 0 ||
                    string.Compare(extension, ".wmv", true) == 0 ||
                    string.Compare(extension, ".3gp", true) == 0 ||
                    string.Compare(extension, ".3g2", true) == 0 ||
                    string.Compare(extension, ".avi", true) == 0)
                {
                    inputPath = ConvertMediaFile(inputPath);

                    // A failed conversion has already shown the encoder's error, so it returns
                    // true without adding a shape.
                    if (string.IsNullOrEmpty(inputPath))
                        return true;
                }

                // If the chosen or converted file does not exist, no action is created and the
                // method still returns true.
                if (System.IO.File.Exists(inputPath))
                {
                    // Temporarily open FrameGrabber to determine the frame dimensions
                    FrameGrabber frameGrabber = null;
                    try
                    {
                        // The grabber is opened only to read Width and Height for the action's
                        // ImageSize. A constructor failure shows its message and returns false.
                        frameGrabber = new FrameGrabber(inputPath);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                        return false;
                    }

                    // Files under MediaPath are stored by bare name and anything else by full
                    // path. For example, a file in MediaPath named clip.mgvid is stored as
                    // "clip.mgvid". The StartsWith test is a plain prefix match, ignoring case in
                    // the current culture.
                    string relativeFileName =
                        inputPath.StartsWith(TimelineGlobals.Preferences.MediaPath, StringComparison.CurrentCultureIgnoreCase)
                        ? System.IO.Path.GetFileName(inputPath)
                        : inputPath;

                    BaseShape shape = new MediaVideoShape(Lorbefen.MediaGis.Core.Globals.NULL_POINT, Lorbefen.MediaGis.Core.Globals.NULL_POINT, relativeFileName);

                    // A plain video gets an AddShapeAction; the timeline variant gets an
                    // AddImageWarpShapeAction. Both carry the same shape and frame size.
                    if (commandName.Equals("Frame_Editor.AddMediaVideo"))
                    {
                        action = new AddShapeAction();
                        ((AddShapeAction)action).Shape = shape;
                        ((AddShapeAction)action).ImageSize = new Size(frameGrabber.Width, frameGrabber.Height);
                    }
                    else if (commandName.Equals("Frame_Editor.AddMediaVideoFromTimeline"))
                    {
                        action = new AddImageWarpShapeAction();
                        ((AddImageWarpShapeAction)action).Shape = shape;
                        ((AddImageWarpShapeAction)action).ImageSize = new Size(frameGrabber.Width, frameGrabber.Height);
                    }

                    frameGrabber = null;
                }
            }
            else if (commandName.Equals("Frame_Editor.AddMediaImage") || 
                commandName.Equals("Frame_Editor.AddMediaImageFromTimeline"))
            {
                if (!EnsureLayerVisible(commander)) return false;

                OpenFileDialog dlg = new OpenFileDialog();

                dlg.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
                dlg.DefaultExt = ".jpg";
                dlg.Filter = "Image file|*.jpg;*.gif;*.bmp;*.png";
                dlg.Title = "Open image";

                if (dlg.ShowDialog() != DialogResult.OK) return false;

                // Only the file name is kept, so the shape and GetImage both look the image up by
                // name in ImagesPath.
                string fileName = System.IO.Path.GetFileName(dlg.FileName);

                string globalFileName = System.IO.Path.Combine(
                    Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath,
                    fileName);

                // A file of the same name already in ImagesPath means no copy is made and no
                // question is asked.
                if (!System.IO.File.Exists(globalFileName))
                {
                    // Declining the copy returns false with nothing added. Accepting copies the
                    // file without overwrite, since the target was just found not to exist.
                    if (XtraMessageBox.Show(string.Format("Is it OK to copy the image file to {0}?", Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath),
                        "Confirm",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        return false;
                    }
                    else
                    {
                        System.IO.File.Copy(dlg.FileName, globalFileName);
                    }
                }

                bool isClone;
                // The image is loaded only to prove the file can be read. When isClone reports a
                // copy, it is disposed at once; otherwise it is left for its owner. A null image
                // leaves action null and the method returns true.
                System.Drawing.Image image = Lorbefen.MediaGis.Core.Globals.Preferences.GetImage(fileName, out isClone);

                if (image != null)
                {
                    // NOTE: imageSize is not used for images
                    if (isClone)
                    {
                        image.Dispose();
                    }

                    BaseShape shape = new MediaImageShape(Lorbefen.MediaGis.Core.Globals.NULL_POINT, Lorbefen.MediaGis.Core.Globals.NULL_POINT, fileName);


                    // AddMediaImage gets an AddShapeAction; the only other name reaching here,
                    // AddMediaImageFromTimeline, gets an image-warp action.
                    if (commandName.Equals("Frame_Editor.AddMediaImage"))
                    {
                        action = new AddShapeAction();
                    ((AddShapeAction)action).Shape = shape;
                    ((AddShapeAction)action).ImageSize = imageSize;
                    }
                    else
                    {
                        AddImageWarpShapeAction addImageWarpShapeAction = new AddImageWarpShapeAction();
                        action = addImageWarpShapeAction;
                    addImageWarpShapeAction.Shape = shape;
                    addImageWarpShapeAction.ImageSize = imageSize;
                    }
                }
            }
            else if (commandName.Equals("Frame_Editor.AddMediaAnimatedGif"))
            {
                // Follows the same layer check, dialog, copy-confirmation and load steps as the
                // image branch. The dialog filter allows only .gif, and the result is always a
                // plain AddShapeAction.
                if (!EnsureLayerVisible(commander)) return false;

                OpenFileDialog dlgOpen = new OpenFileDialog();
                dlgOpen.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
                dlgOpen.DefaultExt = ".gif";
                dlgOpen.Filter = "Animated GIF file|*.gif";
                dlgOpen.Title = "Open animated GIF";

                if (dlgOpen.ShowDialog() != DialogResult.OK) return false;

                string fileName = System.IO.Path.GetFileName(dlgOpen.FileName);

                string globalFileName = System.IO.Path.Combine(
                    Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath,
                    fileName);

                if (!System.IO.File.Exists(globalFileName))
                {
                    if (XtraMessageBox.Show(string.Format("Is it OK to copy the image file to {0}?", Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath),
                        "Confirm",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        return false;
                    }
                    else
                    {
                        System.IO.File.Copy(dlgOpen.FileName, globalFileName);
                    }
                }

                bool isClone;
                System.Drawing.Image image = Lorbefen.MediaGis.Core.Globals.Preferences.GetImage(fileName, out isClone);

                if (image != null)
                {
                    if (isClone)
                    {
                        image.Dispose();
                    }

                    BaseShape shape = new MediaAnimatedGifShape(Lorbefen.MediaGis.Core.Globals.NULL_POINT, Lorbefen.MediaGis.Core.Globals.NULL_POINT, fileName);

                    action = new AddShapeAction();
                    ((AddShapeAction)action).Shape = shape;
                    ((AddShapeAction)action).ImageSize = imageSize;
                }
            }
            else
            {
                // An unrecognised command name is the only case where isHandled becomes false.
                isHandled = false;
            }

            // The action is null when a file was missing or an image failed to load, and then
            // nothing is pushed.
            if (action != null)
            {
                commander.Push(action, true, commandName, iconName);
            }

            return isHandled;
        }
    }
}
