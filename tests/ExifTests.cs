/*
 * Tests that EXIF data in a JPEG is read, written back and shown. Loading data/exif.jpg should
 * take the make, model, f-number and ISO words and turn the thumbnail by its Orientation tag. Two
 * tests drive a MainForm through TestSupport and pump messages until the background image loader
 * and the preview catch up. One checks that an orientation-3 file is shown upright each time it is
 * selected, and one checks the EXIF tab's grid. UpdateEXIFTags is checked on a Bitmap in memory,
 * with no form shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace gupr.Tests
{
    /// <summary>
    /// data/exif.jpg is 120x80, red above and blue below, with Make Canon, Model "EOS 5D",
    /// FNumber 5.6, ISO 200 and Orientation 6 (turn a quarter clockwise to stand upright).
    /// </summary>
    public class ExifTests
    {
        /// <summary>
        /// The path is resolved next to the test assembly, so the data folder must be copied to the
        /// build output.
        /// </summary>
        static readonly string ExifJpeg = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ExifTests).Assembly.CodeBase).LocalPath), "data", "exif.jpg");

        [Fact]
        public void LoadFile_TakesTheExifWords_AndTurnsTheThumbnailUpright()
        {
            ImageFile img = new ImageFile();
            // The pixel probes below, at x 14 and 50 in row 32, assume the thumbnail fills this
            // 64-pixel box.
            img.thumbW = 64;
            img.thumbH = 64;
            img.LoadFile(ExifJpeg);

            // The expected text is make, model, f-number and ISO, each followed by one space.
            Assert.Equal("Canon EOS 5D 5.6 200 ", (string)TestSupport.Call(img, "AppendEXIFTags"));
            Assert.Equal("Canon", img.GetEXIFTag("Equip Make"));
            // A tag the file lacks comes back as "Unknown", not null.
            Assert.Equal("Unknown", img.GetEXIFTag("Copyright"));

            // The red top of the picture is on the right once turned.
            Bitmap thumb = (Bitmap)img.thumb;
            // A quarter turn clockwise moves the red top edge to the right side, so red is
            // expected at x 50 and blue at x 14.
            Color right = thumb.GetPixel(50, 32);
            Color left = thumb.GetPixel(14, 32);
            Assert.True(right.R > 200 && right.B < 80, right.ToString());
            Assert.True(left.B > 200 && left.R < 80, left.ToString());
        }

        [Fact]
        public void AnOrientation3Photo_StaysUpright_OnEveryPreview()
        {
            TestSupport.NewHome();
            MainForm form = TestSupport.Open();
            form.AddFilesFromArray(new string[] { Path.Combine(Path.GetDirectoryName(ExifJpeg), "orientation3.jpg"), TestSupport.Jpeg(TestSupport.NewFolder(), "a.jpg") });
            PictureBox preview = TestSupport.Get<PictureBox>(form, "preview");
            BackgroundWorker loader = TestSupport.Get<BackgroundWorker>(form, "imgLoader");

            // The second round selects row 1 and then row 0 again, so it checks a reloaded preview
            // as well as the first one.
            for (int view = 0; view < 2; view++)
            {
                for (int i = 0; i < 20 && loader.IsBusy; i++)
                {
                    TestSupport.Pump();
                }
                // Clearing the image first lets the wait loop below tell when the new preview has
                // arrived.
                preview.Image = null;
                ImageFile img = TestSupport.Select(form, 0);
                for (int i = 0; i < 20 && preview.Image == null; i++)
                {
                    TestSupport.Pump();
                }
                // The file is stored red above blue, upside down.
                Assert.Equal(0, img.angle);
                Color top = ((Bitmap)preview.Image).GetPixel(preview.Image.Width / 2, 5);
                Assert.True(top.B > 200 && top.R < 80, top.ToString());
                TestSupport.Select(form, 1);
            }
            form.Close();
        }

        [Fact]
        public void UpdateEXIFTags_WritesTitleWatermarkAndDescriptionIntoTheBitmap()
        {
            MainForm form = new MainForm();
            form.PersistentSettings = new Settings();
            form.PersistentSettings.AddDescriptionToEXIF = false;
            ImageFile img = new ImageFile();
            img.Title = "Red over blue";
            img.Watermark = "(c) Dana";
            img.Description = "Not written";
            Bitmap bmp = new Bitmap(ExifJpeg);

            form.UpdateEXIFTags(bmp, img);

            // setTag stores UTF-8 text with a trailing NUL, hence the "\0" at the end.
            Assert.Equal("Red over blue\0", Encoding.UTF8.GetString(bmp.GetPropertyItem(0x10D).Value));
            Assert.Equal("(c) Dana\0", Encoding.UTF8.GetString(bmp.GetPropertyItem(0x8298).Value));
            // Because AddDescriptionToEXIF is false, tag 0x10E must not be written even though a
            // description is set.
            Assert.DoesNotContain(0x10E, bmp.PropertyIdList);
            form.Dispose();
        }

        [Fact]
        public void ExifTab_ListsTheSelectedPhotosTags()
        {
            TestSupport.NewHome();
            MainForm form = TestSupport.Open();
            form.AddFilesFromArray(new string[] { ExifJpeg });
            TestSupport.Pump();

            DataGridView grid = TestSupport.Get<DataGridView>(TestSupport.Get<ExifViewer>(form, "exifViewer1"), "grid");
            bool listed = false;
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The |= keeps listed true once any row matches.
                listed |= (string)row.Cells[0].Value == "Equip Model" && (string)row.Cells[1].Value == "EOS 5D";
            }
            Assert.True(listed);
            form.Close();
        }
    }
}
