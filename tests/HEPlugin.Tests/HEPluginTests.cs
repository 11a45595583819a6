/*
 * These tests drive a fresh HEPlugin the way the editor does: reading its name, author and tag
 * types, opening and closing a map file through the Halo2 map stub, and pressing FindColor. The
 * color test reaches the private COLORD dialog by reflection, so renaming that field breaks it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HEPlugin.Tests
{
    public class HEPluginTests
    {
        [Fact]
        public void FindColorShowsHaloFractionsAndPreview()
        {
            // Invariant culture makes the decimal separator a dot, which the expected "0.5019608"
            // text needs.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            HEPlugin plugin = new HEPlugin();
            ColorDialog dialog = (ColorDialog)typeof(HEPlugin).GetField("COLORD", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin);
            dialog.Color = Color.FromArgb(255, 128, 0);
            System.Windows.Forms.Timer accept = new System.Windows.Forms.Timer();
            accept.Interval = 100;
            accept.Tick += delegate
            {
                // ToArray copies the open forms first, so closing one while looping does not
                // disturb the enumeration.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    form.DialogResult = DialogResult.OK;
                }
            };
            accept.Start();
            plugin.FindColor.PerformClick();
            accept.Stop();

            Assert.Equal("1", plugin.boxr.Text);
            // Each channel is divided by 255: 255/255 gives 1, 128/255 ≈ 0.50196078 prints as a
            // float as 0.5019608, and 0/255 gives 0.
            Assert.Equal("0.5019608", plugin.boxg.Text);
            Assert.Equal("0", plugin.boxb.Text);
            Assert.Equal(Color.FromArgb(255, 128, 0), plugin.BOX1.Controls.OfType<PictureBox>().Single().BackColor);
        }

        [Fact]
        public void OpenMapAndCloseMapTrackTheOpenedMap()
        {
            HEPlugin plugin = new HEPlugin();
            string file = Path.GetTempFileName();
            try
            {
                Assert.False(plugin.GetOpened());
                // GetTempFileName has already created an empty file, so the stub's FileMode.Open
                // succeeds.
                plugin.OpenMap(file);
                Assert.True(plugin.GetOpened());
                plugin.CloseMap();
                Assert.False(plugin.GetOpened());
            }
            finally
            {
                File.Delete(file);
            }
            // The file is now deleted, and FileMode.Open does not create one, so the open throws.
            Assert.Throws<FileNotFoundException>(() => plugin.OpenMap(file));
        }

        [Fact]
        public void EditorReadsNameAuthorAndColorTag()
        {
            HEPlugin plugin = new HEPlugin();
            Assert.Equal("ColorPreview", plugin.PluginName());
            Assert.Equal("Sample Author & Demo Author", plugin.PluginAuthor());
            Assert.Contains("colo", plugin.TagType());
        }
    }
}
