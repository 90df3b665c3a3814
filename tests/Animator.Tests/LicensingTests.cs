/*
 * Two unit tests of the licensing library. The first builds a QuotaTracker over a new temp file
 * and a random product name. It saves a key and checks that the trial is valid with one day used.
 * It then sets the first use back by the whole trial and checks that a tracker started afterwards
 * finds the trial used up. Its cleanup removes the file and the product's registry subkeys. The
 * second test checks that AnimationEngine keeps recent files unique, newest first, with a value
 * split off after a comma.
 */
using System;
using System.IO;
using Licensing;
using Microsoft.Win32;
using Xunit;

namespace Animator.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void TrialDaysAreCountedByTheUsageTracker()
        {
            // The random file name and the "T" plus 32 hex digits product name keep each run's
            // file and registry records apart from any earlier run.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string product = "T" + Guid.NewGuid().ToString("N");
            try
            {
                QuotaTracker first = new QuotaTracker(DrawOperation.Create, file, product);
                // GetRandomFileName only makes a name, so the file does not exist yet and Load
                // reports false.
                Assert.False(first.Load());
                first.LicenseKey = StringResources.GetString(49969);
                Assert.True(first.Save());
                Assert.True(first.IsValid());
                // On the first day one trial day counts as used, so TrialDays - 1 are left.
                Assert.Equal(QuotaTracker.TrialDays - 1, first.TertiaryAvailable);

                // First use moved back past the trial: the next start finds it used up.
                first.Bucket.DaysSinceFirstUse = QuotaTracker.TrialDays;
                // A second tracker over the same file and product reads the changed day count, so
                // the assignment reaches it outside the first object.
                QuotaTracker later = new QuotaTracker(DrawOperation.Create, file, product);
                Assert.True(later.Load());
                Assert.False(later.IsValid());
                Assert.Equal(0, later.TertiaryAvailable);
                Assert.Equal(ShapeFlags.Grouped, later.Status);
            }
            finally
            {
                File.Delete(file);
                // Passing false to DeleteSubKeyTree lets cleanup pass even when the test failed
                // before any key was written.
                string key = NameEscaper.Escape(product) + StringResources.GetString(195845);
                Registry.ClassesRoot.DeleteSubKeyTree(StringResources.GetString(196176) + key, false);
                Registry.CurrentUser.DeleteSubKeyTree(StringResources.GetString(196189) + key, false);
            }
        }

        [Fact]
        public void RecentFilesQueueKeepsNewestFirst()
        {
            AnimationEngine queue = new AnimationEngine();
            queue.New("a.mda");
            queue.New("b.mda,7");
            queue.New("c.mda");
            // Adding "a.mda" again moves it to the front instead of adding a duplicate: a, b, c, a
            // leaves a, c, b.
            queue.New("a.mda");

            Assert.Equal(3, queue.Count);
            Assert.Equal("a.mda", queue[0]);
            Assert.Equal("c.mda", queue[1]);
            Assert.Equal("b.mda", queue[2]);
            // "b.mda,7" was stored under the name before the comma, with "7" as its value.
            Assert.Equal("7", queue.GetItemValue("b.mda"));
        }
    }
}
