/*
 * Checks single rules of the program directly, with no log-in: tag merging, macro text, whitespace
 * and duplicate cleaning, the Transform string, set ID lookup, thumbnails, watermark placement and
 * the progress window. Forms are created only to reach their methods and are disposed at the end
 * of each test. The drawing tests read pixels of Bitmaps.
 */
using System.Drawing;
using Xunit;

namespace gupr.Tests
{
    /// <summary>
    /// The rules the jobs rest on.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// New words come out lower-cased and are appended after the existing text with one space.
        /// </summary>
        [Fact]
        public void AddTagsToString_AddsNewWordsOnly_SkippingShortAndCommonWords()
        {
            // "cat" is already inside "cats", so only "dog" is new.
            Assert.Equal("cats dog", Global.AddTagsToString("cats", "Cat Dog"));
            // One letter, and the words of "the to is as if", are never added.
            Assert.Equal("sunset west", Global.AddTagsToString("", "The Sunset is to a West"));
        }

        /// <summary>
        /// Each bracketed macro is replaced by the matching ImageFile value and &lt;br&gt; by a
        /// CRLF. EquipMake is never set here, so it becomes empty and the template's trailing space
        /// stays in the result.
        /// </summary>
        [Fact]
        public void InterpretMacros_FillsThePhotosValues_AndTurnsBrIntoANewLine()
        {
            MainForm form = new MainForm();
            ImageFile img = new ImageFile();
            img.PictureID = "5001";
            img.Watermark = "Dana";
            img.fileName = "harbour.jpg";
            Assert.Equal("5001 by Dana\r\nharbour.jpg ", form.InterpretMacros(img, "[PhotoID] by [Watermark]<br>[FileName] [EquipMake]"));
            form.Dispose();
        }

        [Fact]
        public void RemoveWhitespaceAndCleanOutDuplicates_LeaveEachWordOnce()
        {
            // Every whitespace run becomes one space after each word. So the leading space goes,
            // the tab and newline between a and b collapse to one space, and a trailing space is
            // added after c.
            Assert.Equal("a b c ", MainForm.RemoveWhitespace(" a\t\nb\r\n c"));
            MainForm form = new MainForm();
            // CleanOutDuplicates is not public, so it is reached through reflection. It keeps the
            // first occurrence of each word in order and, unlike RemoveWhitespace, leaves no
            // trailing space.
            Assert.Equal("harbour boats dawn", TestSupport.Call(form, "CleanOutDuplicates", "harbour boats harbour dawn boats"));
            form.Dispose();
        }

        [Fact]
        public void Transform_ParsesAngleAndFlips_AndKeepsWhatItCannotRead()
        {
            // Transform holds an angle and two flags, separated by commas.
            ImageFile img = new ImageFile();
            img.Transform = "450,True,False";
            // 450 is brought back to 90.
            Assert.Equal("90,True,False", img.Transform);
            img.Transform = "-90,yes,True";
            // A negative angle such as -90 is kept as it is, and "yes" is read as True.
            Assert.Equal("-90,True,True", img.Transform);
            img.Transform = "ToDo";
            // A value that cannot be parsed leaves the previous transform unchanged.
            Assert.Equal("-90,True,True", img.Transform);
        }

        [Fact]
        public void LookUpToSetDictionary_MapsACreatedSetToItsNewId_AndLeavesOthers()
        {
            MainForm form = new MainForm();
            // A key missing from newSetDictionary is returned unchanged.
            Assert.Equal("{a1}", form.LookUpToSetDictionary("{a1}"));
            form.newSetDictionary.Add("{a1}", "72157600000005001");
            Assert.Equal("72157600000005001", form.LookUpToSetDictionary("{a1}"));
            Assert.Equal("{b2}", form.LookUpToSetDictionary("{b2}"));
            // A plain ID that is not a key also passes through unchanged.
            Assert.Equal("72157600000004001", form.LookUpToSetDictionary("72157600000004001"));
            form.Dispose();
        }

        [Fact]
        public void MakeThumbnailFromImage_KeepsTheShape_CenteredInTheBox()
        {
            // A 2:1 photo fitted into 100x100 draws 100x50 with 25-pixel transparent bands. Point
            // 10 lies in a band and point 30 in the picture, on the axis that matches the
            // orientation.
            foreach (Size size in new Size[] { new Size(400, 200), new Size(200, 400) })
            {
                using (Bitmap photo = new Bitmap(size.Width, size.Height))
                {
                    using (Graphics g = Graphics.FromImage(photo))
                    {
                        g.Clear(Color.Red);
                    }
                    Bitmap thumb = ImageUtilities.MakeThumbnailFromImage(photo, 100, 100);
                    // The thumbnail takes the box size whatever the photo's shape.
                    Assert.Equal(new Size(100, 100), thumb.Size);
                    Assert.Equal(255, thumb.GetPixel(50, 50).R);
                    // 2:1 draws 100x50: the bands above and below (or beside) stay empty.
                    Point outside = size.Width > size.Height ? new Point(50, 10) : new Point(10, 50);
                    Point inside = size.Width > size.Height ? new Point(50, 30) : new Point(30, 50);
                    Assert.Equal(0, thumb.GetPixel(outside.X, outside.Y).A);
                    Assert.Equal(255, thumb.GetPixel(inside.X, inside.Y).A);
                }
            }
            // Into a 100x40 box, 400x200 draws 80x40: the full height, with empty bands beside.
            using (Bitmap photo = new Bitmap(400, 200))
            {
                using (Graphics g = Graphics.FromImage(photo))
                {
                    g.Clear(Color.Red);
                }
                // The scale is the smaller of 100/400 and 40/200, which is 0.2, so the picture is
                // 80x40 at x offset (100 - 80) / 2 = 10. That puts x = 5 outside and x = 80 and y
                // = 2 inside.
                Bitmap thumb = ImageUtilities.MakeThumbnailFromImage(photo, 100, 40);
                Assert.Equal(0, thumb.GetPixel(5, 20).A);
                Assert.Equal(255, thumb.GetPixel(80, 20).A);
                Assert.Equal(255, thumb.GetPixel(50, 2).A);
            }
        }

        [Fact]
        public void WatermarkText_StaysInsideThePhoto_AtTheChosenCorner()
        {
            // White text on a black 1200x900 canvas is placed at the bottom right, and every
            // second pixel whose green is above 128 is merged into one bounding rectangle.
            using (Bitmap photo = new Bitmap(1200, 900))
            using (Graphics g = Graphics.FromImage(photo))
            {
                g.Clear(Color.Black);
                ImageUtilities.WatermarkText("Copyright 2009 Dana Whitfield", g, "DejaVu Sans", 1200, 900,
                    HorizontalAlign.Right, VerticalAlign.Bottom, Color.White, 255, true);
                Rectangle text = Rectangle.Empty;
                for (int x = 0; x < 1200; x += 2)
                    for (int y = 0; y < 900; y += 2)
                        if (photo.GetPixel(x, y).G > 128)
                            text = text.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(text, new Rectangle(x, y, 1, 1));

                Assert.False(text.IsEmpty);
                Assert.True(text.Left > 600 && text.Top > 700, text.ToString());
                // A margin of a 25th of the width is kept on the right, and the text is whole.
                Assert.True(text.Right <= 1200 - 1200 / 25 + 4, text.ToString());
                // Staying two pixels above the bottom shows that the last line is not clipped.
                Assert.True(text.Bottom < 898, text.ToString());
            }
        }

        [Fact]
        public void ProgressWindow_SetsThePercent_KeepsTheCaptionForNull_AndShowsAgainAfterAClose()
        {
            ModalProgressForm progress = new ModalProgressForm();
            // 3 of 12 gives 25 percent.
            progress.Update("Uploading", 3, 12);
            Assert.Equal(25, progress.progressBar1.Value);
            // The literal string "null", not a null reference, keeps the earlier caption while the
            // bar still moves to 6 of 12.
            progress.Update("null", 6, 12);
            Assert.Equal("Uploading", progress.Text);
            Assert.Equal(50, progress.progressBar1.Value);
            // A total of zero still sets the caption but leaves the bar at its previous 50.
            progress.Update("Done", 9, 0);
            Assert.Equal("Done", progress.Text);
            Assert.Equal(50, progress.progressBar1.Value);

            // Closing the window asks to cancel, and the next run shows it again.
            progress.Start(null, "Uploading files");
            // Closing raises CancelCurrentOperation rather than ending the window for good, so the
            // following Start can show it again.
            progress.Close();
            Assert.True(progress.CancelCurrentOperation);
            progress.Start(null, "Uploading files");
            Assert.True(progress.Visible);
            progress.Stop();
            progress.Dispose();
        }
    }
}
