using System;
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
        static readonly string ExifJpeg = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ExifTests).Assembly.CodeBase).LocalPath), "data", "exif.jpg");

        [Fact]
        public void LoadFile_TakesTheExifWords_AndTurnsTheThumbnailUpright()
        {
            ImageFile img = new ImageFile();
            img.thumbW = 64;
            img.thumbH = 64;
            img.LoadFile(ExifJpeg);

            Assert.Equal("Canon EOS 5D 5.6 200 ", (string)TestSupport.Call(img, "AppendEXIFTags"));
            Assert.Equal("Canon", img.GetEXIFTag("Equip Make"));
            Assert.Equal("Unknown", img.GetEXIFTag("Copyright"));

            // The red top of the picture is on the right once turned.
            Bitmap thumb = (Bitmap)img.thumb;
            Color right = thumb.GetPixel(50, 32);
            Color left = thumb.GetPixel(14, 32);
            Assert.True(right.R > 200 && right.B < 80, right.ToString());
            Assert.True(left.B > 200 && left.R < 80, left.ToString());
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

            Assert.Equal("Red over blue\0", Encoding.UTF8.GetString(bmp.GetPropertyItem(0x10D).Value));
            Assert.Equal("(c) Dana\0", Encoding.UTF8.GetString(bmp.GetPropertyItem(0x8298).Value));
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
                listed |= (string)row.Cells[0].Value == "Equip Model" && (string)row.Cells[1].Value == "EOS 5D";
            }
            Assert.True(listed);
            form.Close();
        }
    }
}
