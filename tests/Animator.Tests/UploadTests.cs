using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Animator.VideoUtils;
using DevExpress.XtraEditors;
using Licensing;
using MediaUploader;
using Xunit;
using YouTubeUploader;

namespace Animator.Tests
{
    /// <summary>
    /// The upload job (M33): the host's upload dialog, opened by PluginLoader, hands a video to the
    /// YouTube plug-in, whose local stand-in copies it and answers with its id and URL. The
    /// plug-in's own dialog is cancelled once first, which uploads nothing.
    /// </summary>
    public class UploadTests
    {
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void UploadDialogUploadsThroughThePlugin()
        {
            string video = Path.Combine(Path.GetTempPath(), "UploadTests.avi");
            byte[] content = Guid.NewGuid().ToByteArray();
            File.WriteAllBytes(video, content);
            string uploaded = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrareDex", "MarketingData", "Plugins", "Uploaded");
            Func<int> count = () => Directory.Exists(uploaded) ? Directory.GetFiles(uploaded).Length : 0;
            int before = count(), afterCancel = -1, rounds = 0, ticks = 0;
            string idAfterCancel = null, id = null, url = null;

            // the plug-in folder's scan stands as done, holding the YouTube plug-in
            PluginLoader.PluginsPath = Path.GetTempPath();
            PluginLoader.Uploaders = new List<IMediaUploader> { new UploadVideos() };
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (++ticks > 150)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                else if (top is FormYouTubeUploader && rounds == 1)
                    top.Close();
                else if (top is FormYouTubeUploader)
                    top.Controls.OfType<Button>().First().PerformClick();
                else if (top is Frm_UploadVideo && rounds < 2)
                {
                    if (rounds++ == 0)
                    {
                        Field<TextEdit>(top, "edtFile").Text = video;
                        Field<TextEdit>(top, "edtTitle").Text = "Test video";
                        Field<TextEdit>(top, "edtTags").Text = "test";
                    }
                    else
                    {
                        idAfterCancel = Field<TextEdit>(top, "edtVideoId").Text;
                        afterCancel = count();
                    }
                    top.BeginInvoke(new Action(Field<Button>(top, "btnUpload").PerformClick));
                }
                else if (top is Frm_UploadVideo)
                {
                    id = Field<TextEdit>(top, "edtVideoId").Text;
                    url = Field<TextEdit>(top, "edtUrl").Text;
                    top.Close();
                }
            };
            timer.Start();
            PluginLoader.LoadPlugins();
            timer.Dispose();

            Assert.Equal("", idAfterCancel);
            Assert.Equal(before, afterCancel);
            string copy = Path.Combine(uploaded, id + ".avi");
            Assert.Equal(content, File.ReadAllBytes(copy));
            Assert.Equal(new Uri(copy).AbsoluteUri, url);
            Assert.Equal(before + 1, count());
            File.Delete(copy);
        }
    }
}
