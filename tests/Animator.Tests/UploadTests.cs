using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Animator.VideoUtils;
using DevExpress.XtraEditors;
using Licensing;
using MediaUploader;
using Xunit;
using static Animator.Tests.ModalWindows;
using static Animator.Tests.TestHelpers;
using YouTubeUploader;

namespace Animator.Tests
{
    /// <summary>
    /// The upload job (M33): the host's upload dialog, opened from Program.Main by the main
    /// window's printButton (PluginLoader), hands a video to the YouTube plug-in, whose local
    /// stand-in copies it and answers with its id and URL. The plug-in's own dialog is cancelled
    /// once first, which uploads nothing.
    /// </summary>
    public class UploadTests
    {
        static readonly string Home = Path.Combine(Path.GetTempPath(), "UploadTests");

        [Fact]
        public void UploadDialogUploadsThroughThePlugin()
        {
            string video = Path.Combine(Path.GetTempPath(), "UploadTests.avi");
            byte[] content = Guid.NewGuid().ToByteArray();
            File.WriteAllBytes(video, content);
            string uploaded = Path.Combine(Home, "BrareDex", "MarketingData", "Plugins", "Uploaded");
            Func<int> count = () => Directory.Exists(uploaded) ? Directory.GetFiles(uploaded).Length : 0;
            int before = count();
            string id = null, url = null;

            List<string> shown = null;
            Start(Home, form =>
            {
                // the scan's file pattern is a hidden string and finds nothing: it stands as done, holding the YouTube plug-in
                PluginLoader.PluginsPath = Path.GetTempPath();
                PluginLoader.Uploaders = new List<IMediaUploader> { new UploadVideos() };
                shown = Click(form, "loadPluginsButton", f =>
                {
                    Field<TextEdit>(f, "edtFile").Text = video;
                    Field<TextEdit>(f, "edtTitle").Text = "Test video";
                    Field<TextEdit>(f, "edtTags").Text = "test";
                    Button upload = Field<Button>(f, "btnUpload");
                    Assert.Equal(new[] { "FormYouTubeUploader" }, Answer(upload.PerformClick, u => u.Close()));
                    Assert.Equal("", Field<TextEdit>(f, "edtVideoId").Text);
                    Assert.Equal(before, count());
                    Assert.Equal(new[] { "FormYouTubeUploader" }, Answer(upload.PerformClick, u => u.Controls.OfType<Button>().First().PerformClick()));
                    id = Field<TextEdit>(f, "edtVideoId").Text;
                    url = Field<TextEdit>(f, "edtUrl").Text;
                    f.Close();
                });
            });

            Assert.Equal(new[] { "Frm_UploadVideo" }, shown);
            string copy = Path.Combine(uploaded, id + ".avi");
            Assert.Equal(content, File.ReadAllBytes(copy));
            Assert.Equal(new Uri(copy).AbsoluteUri, url);
            Assert.Equal(before + 1, count());
            File.Delete(copy);
        }
    }
}
