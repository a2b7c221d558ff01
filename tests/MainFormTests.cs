/*
 * Drives MainForm through its private handlers, named by the strings passed to TestSupport's
 * Click, Call and Get. The tests check the photo list, edit fields, thumbnails, sets, groups,
 * packs, log panel, settings dialog and uploads. Account reads account.xml from the folder named
 * by FLICKRNET_STUB_DIR, so the upload tests assert on what that file records after the form sends
 * photos. Each test calls NewHome before Open so no settings carry over from another test, and
 * closes the form at the end; the first-run test shows that closing writes the settings file. A
 * dialog's reply is registered with Answer before the click that shows it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MidaDor.ListSelector;
using Xunit;
using static gupr.Tests.TestSupport;

namespace gupr.Tests
{
    /// <summary>
    /// The jobs of the main window, each from a fresh settings folder and stand-in account.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Reloads the file on every call, so each assertion sees what the upload calls have
        /// written up to that point.
        /// </summary>
        static XElement Account()
        {
            return XDocument.Load(Path.Combine(Environment.GetEnvironmentVariable("FLICKRNET_STUB_DIR"), "account.xml")).Root;
        }

        /// <summary>
        /// Single throws unless exactly one stored photo carries the ImageFile's PictureID, so a
        /// photo stored twice or not at all fails here.
        /// </summary>
        static XElement Stored(ImageFile img)
        {
            return Account().Element("photos").Elements("photo").Single(p => (string)p.Attribute("id") == img.PictureID);
        }

        /// <summary>
        /// Looks only at the direct photo children of the given set or group element.
        /// </summary>
        static bool Holds(XElement setOrGroup, ImageFile img)
        {
            return setOrGroup.Elements("photo").Any(p => (string)p.Attribute("id") == img.PictureID);
        }

        /// <summary>
        /// Sets the text, then runs the field's _Validated handler, which is the step after which
        /// the tests expect the value on the selected photos.
        /// </summary>
        static void Type(MainForm form, string field, string text)
        {
            Get<SelfTitledTextBox>(form, field).Text = text;
            Click(form, field + "_Validated");
        }

        [Fact]
        public void Start_OpensTheWindowOffLine_WithAnEmptyList()
        {
            NewHome();
            MainForm form = Open();
            Assert.True(form.Visible);
            // With no log-in the form starts in FlickrState.OffLine.
            Assert.Equal(FlickrState.OffLine, form.FlickrStatus);
            Assert.Empty(Photos(form).Items);
            Assert.True(Get<Label>(form, "dragLabel1").Visible);
            form.Close();
        }

        [Fact]
        public void FirstRun_WithoutASettingsFile_AddsPhotos_AndClosingWritesTheSettingsForTheNextStart()
        {
            NewHome();
            MainForm form = Open();
            // NewHome leaves no settings file, so this is the first-run path, and Close must
            // create the file.
            Assert.False(File.Exists(form.SettingsFileName));
            form.AddFilesFromArray(new string[] { Jpeg(NewFolder(), "first_run.jpg") });
            Assert.Single(Photos(form).Items);
            // Set to false before closing so that the reopened form can be checked for the stored
            // value.
            form.PersistentSettings.AddGUPRToTags = false;
            form.Close();
            Assert.True(File.Exists(form.SettingsFileName));

            MainForm again = Open();
            Assert.False(again.PersistentSettings.AddGUPRToTags);
            again.Close();
        }

        [Fact]
        public void AddFiles_ListsEachPhotoChecked_WithTagsFromItsFileName_AndSelectsOnlyTheLastAdded()
        {
            NewHome();
            MainForm form = Open();
            string folder = NewFolder();
            // The file name becomes the tags: underscores, hyphens, spaces and the dot act as word
            // breaks, so Harbour_Boats-2009.jpg gives "Harbour Boats 2009 jpg".
            form.AddFilesFromArray(new string[] { Jpeg(folder, "Harbour_Boats-2009.jpg"), Jpeg(folder, "market day.jpg") });

            ListView photos = Photos(form);
            Assert.Equal(2, photos.Items.Count);
            Assert.Equal(2, form.files.images.Count);
            Assert.All(photos.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));
            Assert.Equal("Harbour Boats 2009 jpg", ((ImageFile)photos.Items[0].Tag).Tags);
            Assert.Equal("market day jpg", ((ImageFile)photos.Items[1].Tag).Tags);
            Assert.False(Get<Label>(form, "dragLabel1").Visible);

            // With item 0 selected, adding pier.jpg must leave only the new item, at index 2,
            // selected.
            Select(form, 0);
            form.AddFilesFromArray(new string[] { Jpeg(folder, "pier.jpg") });
            Assert.Equal(new int[] { 2 }, photos.SelectedIndices.Cast<int>().ToArray());
            form.Close();
        }

        [Fact]
        public void EditFields_AreStoredOnEverySelectedPhoto_AndShownAgainOnSelection()
        {
            NewHome();
            MainForm form = Open();
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "a.jpg"), Jpeg(folder, "b.jpg"), Jpeg(folder, "c.jpg") });
            ListView photos = Photos(form);
            // Clears the selection left by the add and picks two items so that each edit applies
            // to both; Pump lets the form handle the selection change.
            photos.SelectedIndices.Clear();
            photos.Items[0].Selected = true;
            photos.Items[1].Selected = true;
            Pump();

            Type(form, "edtTitle", "Harbour");
            Type(form, "edtDescr", "Boats at dawn");
            Type(form, "edt1stComment", "Taken from the pier");
            // Index 3 of cbSee is expected back on each photo as the string "3" in WhoCanSee.
            Get<ComboBox>(form, "cbSee").SelectedIndex = 3;
            Click(form, "cbSee_Validated");

            foreach (int i in new int[] { 0, 1 })
            {
                ImageFile img = (ImageFile)photos.Items[i].Tag;
                Assert.Equal(new string[] { "Harbour", "Boats at dawn", "Taken from the pier", "3" },
                    new string[] { img.Title, img.Description, img.FirstComment, img.WhoCanSee });
            }
            // The unselected third photo keeps an empty title.
            Assert.Equal("", ((ImageFile)photos.Items[2].Tag).Title);

            // Selecting photo 2 and then photo 1 checks that the fields are reloaded from each
            // photo, not left over from the last edit.
            Select(form, 2);
            Assert.Equal("", Get<SelfTitledTextBox>(form, "edtTitle").Text);
            Select(form, 1);
            Assert.Equal("Harbour", Get<SelfTitledTextBox>(form, "edtTitle").Text);
            Assert.Equal("Taken from the pier", Get<SelfTitledTextBox>(form, "edt1stComment").Text);
            Assert.Equal(3, Get<ComboBox>(form, "cbSee").SelectedIndex);
            form.Close();
        }

        [Fact]
        public void ClickingThePreview_ShowsItFullScreen_AndClickingAgainBringsItBack()
        {
            NewHome();
            MainForm form = Open();
            form.AddFilesFromArray(new string[] { Jpeg(NewFolder(), "a.jpg") });
            PictureBox preview = Get<PictureBox>(form, "preview");
            // The preview image may not be set right after the add, so the message loop is pumped
            // up to 20 times until one appears.
            for (int i = 0; i < 20 && preview.Image == null; i++)
            {
                Pump();
            }
            Assert.NotNull(preview.Image);
            // The original parent is kept to check that the second click puts the preview back
            // there.
            Control home = preview.Parent;

            Click(form, "preview_Click");
            Assert.Same(form.fullScreen, preview.Parent);
            Assert.True(form.fullScreen.Visible);
            Click(form, "preview_Click");
            Assert.Same(home, preview.Parent);
            Assert.False(form.fullScreen.Visible);
            form.Close();
        }

        [Fact]
        public void RotateAndFlip_TurnTheSelectedPhotoOnly_AndAQuarterLeftEqualsThreeQuartersRight()
        {
            NewHome();
            MainForm form = Open();
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "a.jpg"), Jpeg(folder, "b.jpg") });

            ImageFile left = Select(form, 0);
            // As the asserted angles show, toolStripButton6_Click turns the selected photo a
            // quarter to the left (-90) and toolStripButton5_Click a quarter to the right, so
            // three right turns give 270.
            Click(form, "toolStripButton6_Click");
            ImageFile right = Select(form, 1);
            for (int i = 0; i < 3; i++)
            {
                Click(form, "toolStripButton5_Click");
            }
            Assert.Equal(-90, left.angle);
            Assert.Equal(270, right.angle);

            // The red top of both thumbnails now lies on the left.
            ImageList thumbs = Get<ImageList>(form, "photoThumbs");
            // Each photo's thumbnail is found through its index into photoThumbs.
            Bitmap a = (Bitmap)thumbs.Images[left.index];
            Bitmap b = (Bitmap)thumbs.Images[right.index];
            // Pixel (40,64) lies left of the thumbnail centre and (88,64) right of it; after the
            // turn the left one is red and the right one blue, and both thumbnails match at both
            // points.
            Assert.True(a.GetPixel(40, 64).R > 200 && a.GetPixel(88, 64).B > 200);
            Assert.Equal(a.GetPixel(40, 64), b.GetPixel(40, 64));
            Assert.Equal(a.GetPixel(88, 64), b.GetPixel(88, 64));

            // The _1 handlers flip the picture; with photo 1 still selected, both flips land on it
            // and photo 0 stays unflipped.
            Click(form, "toolStripButton5_Click_1");
            Click(form, "toolStripButton6_Click_1");
            Assert.True(right.FlipX && right.FlipY);
            Assert.False(left.FlipX || left.FlipY);

            // Any other angle turns the picture too: at 45 the corners fall outside it.
            using (Bitmap square = new Bitmap(40, 40))
            {
                using (Graphics g = Graphics.FromImage(square))
                {
                    g.Clear(Color.Red);
                }
                // Turning a solid red 40x40 square by 45 degrees in place leaves the corner pixel
                // transparent (alpha 0), while the centre at (20,20) stays red.
                ImageUtilities.RotateFromAngle(square, 45, false, false);
                Assert.Equal(0, square.GetPixel(1, 1).A);
                Assert.Equal(Color.Red.ToArgb(), square.GetPixel(20, 20).ToArgb());
            }
            form.Close();
        }

        [Fact]
        public void FlippingTwice_GivesTheOriginalThumbnail()
        {
            NewHome();
            MainForm form = Open();
            form.AddFilesFromArray(new string[] { Jpeg(NewFolder(), "a.jpg") });
            ImageFile img = Select(form, 0);
            ImageList thumbs = Get<ImageList>(form, "photoThumbs");
            // The colour at (64,50), above the thumbnail centre, must change after one flip and
            // return exactly after a second one.
            Color top = ((Bitmap)thumbs.Images[img.index]).GetPixel(64, 50);

            Click(form, "toolStripButton6_Click_1");
            Assert.NotEqual(top, ((Bitmap)thumbs.Images[img.index]).GetPixel(64, 50));
            Click(form, "toolStripButton6_Click_1");
            Assert.Equal(top, ((Bitmap)thumbs.Images[img.index]).GetPixel(64, 50));
            form.Close();
        }

        [Fact]
        public void RemoveAndRemoveAll_TakeThePhotosOutOfTheListAndOfTheFiles()
        {
            NewHome();
            MainForm form = Open();
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "a.jpg"), Jpeg(folder, "b.jpg"), Jpeg(folder, "c.jpg") });

            ImageFile removed = Select(form, 1);
            // toolStripButton7_Click removes the selected photo from both the list and
            // form.files.images; toolStripButton9_Click below empties both and clears the
            // fileListShadow picture.
            Click(form, "toolStripButton7_Click");
            Assert.Equal(2, Photos(form).Items.Count);
            Assert.DoesNotContain(removed, form.files.images);
            Assert.Equal(2, form.files.images.Count);

            Click(form, "toolStripButton9_Click");
            Assert.Empty(Photos(form).Items);
            Assert.Empty(form.files.images);
            Assert.Null(Get<PictureBox>(form, "fileListShadow").Image);
            form.Close();
        }

        [Fact]
        public void DraggingAPhotoOntoAnother_MovesIt_AndLeavesNoSnapshotInTheShadowPicture()
        {
            NewHome();
            MainForm form = Open();
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "a.jpg"), Jpeg(folder, "b.jpg"), Jpeg(folder, "c.jpg") });
            ListView photos = Photos(form);
            ImageFile moved = Select(form, 0);

            // DragEventArgs carries screen coordinates, so the centre of item 2 is converted with
            // PointToScreen.
            Rectangle target = photos.Items[2].Bounds;
            Point drop = photos.PointToScreen(new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
            // The DataObject is empty, so the handler must take the moved photo from the current
            // selection and its place from the drop point.
            Call(form, "fileList_DragDrop", photos, new DragEventArgs(new DataObject(), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));

            Assert.Same(moved, photos.Items[2].Tag);
            Assert.Null(Get<PictureBox>(form, "fileListShadow").Image);
            form.Close();
        }

        [Fact]
        public void CreateNewSet_AsksTitleAndDescription_AndPicksTheNewSetForThePhoto()
        {
            NewHome();
            MainForm form = Open();
            form.AddFilesFromArray(new string[] { Jpeg(NewFolder(), "a.jpg") });
            ImageFile img = Select(form, 0);
            ListItemSelector sets = Get<ListItemSelector>(form, "lsSets");

            // Fills both boxes and closes the dialog with OK when btnCreateNewSet_Click shows it.
            Answer<GetTitleAndDescriptionForm>(d =>
            {
                d.textBox1.Text = "Harbour Walk";
                d.textBox2.Text = "Boats";
                d.DialogResult = DialogResult.OK;
            });
            Click(form, "btnCreateNewSet_Click");

            // The new set is expected first in the source list and selected. It is linked to the
            // photo through LinkedNewSet, and its PhotosetId followed by a comma is written into
            // img.Sets.
            SelectorItem made = (SelectorItem)sets.Source.Items[0];
            Assert.Equal("Harbour Walk", made.text);
            Assert.Equal("Boats", made.description);
            Assert.Contains(made, sets.Selection.Items.Cast<object>());
            Assert.Same(made, img.LinkedNewSet);
            Assert.Equal(((FlickrNet.Photoset)made.obj).PhotosetId + ",", img.Sets);
            form.Close();
        }

        [Fact]
        public void AddWordsToTags_FromASetsMenu_AreStoredOnThePhoto()
        {
            NewHome();
            MainForm form = Open();
            // Logging in fills the set list, so "Holidays 2007" can be found by its exact text.
            LogIn(form);
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "a.jpg"), Jpeg(folder, "b.jpg") });
            ImageFile img = Select(form, 0);
            ListItemSelector sets = Get<ListItemSelector>(form, "lsSets");
            sets.Source.SelectedIndex = sets.Source.FindStringExact("Holidays 2007");
            // The menu handler works on the list held in the menu's Tag, so the test puts the
            // Source list there directly.
            Get<ContextMenuStrip>(sets, "contextMenuStrip1").Tag = sets.Source;

            Click(sets, "addToTagsToolStripMenuItem_Click");
            // The tag field's hint label hides once words have been added to it.
            Assert.False(Get<Label>(Get<SelfTitledTextBox>(form, "edtTags"), "hintLabel").Visible);
            // Moving focus to the photo list and pumping lets edtTags validate and store the tags.
            // The set name is added in lower case after the file-name words, as "a jpg holidays
            // 2007" shows.
            Photos(form).Focus();
            Pump();

            Assert.Equal("a jpg holidays 2007", img.Tags);
            Select(form, 1);
            Select(form, 0);
            Assert.Equal("a jpg holidays 2007", Get<SelfTitledTextBox>(form, "edtTags").Text);

            // A picker with no tag field leaves "Add all words" without effect.
            ListItemSelector alone = new ListItemSelector();
            // A selector that is not on the form has no tag field to write to, so this click only
            // has to run without throwing.
            alone.Source.Items.Add(new SelectorItem("Harbour Walk", null));
            Get<ContextMenuStrip>(alone, "contextMenuStrip1").Tag = alone.Source;
            Click(alone, "addAllWordsToTagsToolStripMenuItem_Click");
            form.Close();
        }

        [Fact]
        public void SavedGroupPack_PicksTheSameGroupsAgain()
        {
            NewHome();
            MainForm form = Open();
            LogIn(form);
            ListItemSelector groups = Get<ListItemSelector>(form, "lsGroups");
            // Picks items 0 and 2 and records their texts, to compare once the pack has been
            // saved, cleared and chosen again.
            groups.SelectByIndex(0);
            groups.SelectByIndex(2);
            string[] picked = groups.Selection.Items.Cast<SelectorItem>().Select(i => i.text).ToArray();

            groups.cbPackName.Text = "Weekend";
            Click(groups, "btnSavePack_Click");
            groups.UnselectAll();
            Assert.Empty(groups.Selection.Items);
            // Choosing the saved pack in cbPackName reselects its groups; the tree also holds a
            // node for the pack with one child per group.
            groups.cbPackName.SelectedIndex = 0;

            Assert.Equal(picked, groups.Selection.Items.Cast<SelectorItem>().Select(i => i.text).ToArray());
            TreeNode pack = Get<TreeView>(form, "tree").Nodes[0];
            Assert.Equal("Weekend", pack.Text);
            Assert.Equal(picked, pack.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

            // Groups dragged onto the tree's empty space make a pack named after the first one.
            MainForm.ListOfGroups dragged = new MainForm.ListOfGroups();
            // The dragged group is dropped near the tree's bottom-right corner, where no node
            // lies.
            dragged.Add(form.groupPacks.allOfflineGroups[2]);
            TreeView tree = Get<TreeView>(form, "tree");
            Point empty = tree.PointToScreen(new Point(tree.Width - 2, tree.Height - 2));
            Call(form, "tree_DragDrop", tree, new DragEventArgs(new DataObject(dragged), 0, empty.X, empty.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(dragged[0].GroupName, tree.Nodes[1].Text);
            Assert.NotNull(form.groupPacks.GetGroupPackByName(dragged[0].GroupName));

            // Dropped back onto the group list, the dragged group moves to where it fell.
            Call(form, "FillListView", form.groupPacks.allOfflineGroups);
            ListView list = Get<ListView>(form, "groupsListView1");
            Rectangle first = list.Items[0].Bounds;
            Point onFirst = list.PointToScreen(new Point(first.X + first.Width / 2, first.Y + first.Height / 2));
            // The count stays at 3 after the drop, so the group is moved to the top rather than
            // added a second time.
            Call(form, "groupsListView1_DragDrop", list, new DragEventArgs(new DataObject(dragged), 0, onFirst.X, onFirst.Y, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal(dragged[0].GroupName, list.Items[0].Text);
            Assert.Equal(3, list.Items.Count);
            form.Close();
        }

        [Fact]
        public void SubscribeGroupsQuestion_GivesTheKeywordsOnOK_AndNothingOnCancel()
        {
            // The reply appends " beach" to the default "sunset" shown in edtValue; on Cancel the
            // result is an empty string, whatever the box holds.
            Answer<QueryValueForm>(d =>
            {
                Get<TextBox>(d, "edtValue").Text += " beach";
                d.DialogResult = DialogResult.OK;
            });
            Assert.Equal("sunset beach", QueryValueForm.GetString(null, "Group Search", "Keywords:", "sunset"));
            Answer<QueryValueForm>(d => d.DialogResult = DialogResult.Cancel);
            Assert.Equal("", QueryValueForm.GetString(null, "Group Search", "Keywords:", "sunset"));
        }

        [Fact]
        public void SettingsDialog_CancelChangesNothing_AndOKApplies()
        {
            NewHome();
            MainForm form = Open();
            // Reads the Settings object that the dialog's PropertyGrid edits; a change made there
            // must reach the form only on OK.
            Func<frmSettings, Settings> edited = d => (Settings)Get<PropertyGrid>(d, "propertyGrid1").SelectedObject;

            Answer<frmSettings>(d =>
            {
                edited(d).AddFileNameToTags = false;
                d.DialogResult = DialogResult.Cancel;
            });
            Click(form, "toolStripButton4_Click");
            Assert.True(form.PersistentSettings.AddFileNameToTags);

            Answer<frmSettings>(d =>
            {
                edited(d).AddFileNameToTags = false;
                d.DialogResult = DialogResult.OK;
            });
            Click(form, "toolStripButton4_Click");
            Assert.False(form.PersistentSettings.AddFileNameToTags);
            // With AddFileNameToTags off, a new photo gets an empty tag string instead of its
            // file-name words.
            form.AddFilesFromArray(new string[] { Jpeg(NewFolder(), "harbour_boats.jpg") });
            Assert.Equal("", ((ImageFile)Photos(form).Items[0].Tag).Tags);
            form.Close();
        }

        [Fact]
        public void LogPanel_DrawsErrorsRed_AndClearsAndCloses()
        {
            NewHome();
            MainForm form = Open();
            ListBox log = Get<ListBox>(form, "logList");
            // Counts are taken first because the log may already hold lines, so the two new lines
            // are at status and status + 1.
            int status = log.Items.Count;
            int errors = form.ErrorCount;
            Call(form, "LogStatus", "Uploading a.jpg", null);
            Call(form, "LogError", "Cannot load photo b.jpg", null);
            Assert.Equal(LogType.Normal, ((LogItem)log.Items[status]).Type);
            Assert.Equal("Cannot load photo b.jpg", ((LogItem)log.Items[status + 1]).Text);
            Assert.Equal(errors + 1, form.ErrorCount);

            // Draws one log line into a 300x22 bitmap through logList_DrawItem and reports whether
            // any pixel is strongly red, with R over 200 and G under 80.
            Func<int, bool> drawnRed = index =>
            {
                using (Bitmap b = new Bitmap(300, 22))
                using (Graphics g = Graphics.FromImage(b))
                {
                    Call(form, "logList_DrawItem", log, new DrawItemEventArgs(g, log.Font, new Rectangle(0, 0, 300, 22), index, DrawItemState.None));
                    for (int x = 0; x < 300; x++)
                        for (int y = 0; y < 22; y++)
                            if (b.GetPixel(x, y).R > 200 && b.GetPixel(x, y).G < 80)
                                return true;
                }
                return false;
            };
            Assert.False(drawnRed(status));
            Assert.True(drawnRed(status + 1));

            // toolStripButton1_Click empties the log and toolStripButton2_Click collapses its
            // panel.
            Click(form, "toolStripButton1_Click");
            Assert.Empty(log.Items);
            Click(form, "toolStripButton2_Click");
            Assert.True(Get<SplitContainer>(form, "fileListContainer").Panel2Collapsed);
            form.Close();
        }

        [Fact]
        public void Upload_SendsEachCheckedPhoto_WithItsTitleTagsPermsSetAndGroup()
        {
            NewHome();
            MainForm form = Open();
            LogIn(form);
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "harbour.jpg"), Jpeg(folder, "market.jpg") });

            // Harbour gets a title, a set, two groups and cbSee index 2, while market gets only a
            // title, so the checks below can tell each photo's own settings from values carried
            // over from the other photo. The _Leave_1 handlers apply the pickers' choices to the
            // selected photo.
            ImageFile harbour = Select(form, 0);
            Type(form, "edtTitle", "Harbour");
            Get<ListItemSelector>(form, "lsSets").SelectByName("Holidays 2007");
            Click(form, "lsSets_Leave_1");
            Get<ListItemSelector>(form, "lsGroups").SelectByName("Cats, Dogs and Other Pets");
            Get<ListItemSelector>(form, "lsGroups").SelectByName("Flickr Central");
            Click(form, "lsGroups_Leave_1");
            Get<ComboBox>(form, "cbSee").SelectedIndex = 2;
            Click(form, "cbSee_Validated");
            ImageFile market = Select(form, 1);
            Type(form, "edtTitle", "Market");

            // button5_Click_1 uploads every checked photo, and each is then found in account.xml
            // by its new PictureID.
            Click(form, "button5_Click_1");

            XElement h = Stored(harbour);
            XElement m = Stored(market);
            Assert.Equal("Harbour", (string)h.Attribute("title"));
            Assert.Equal("Market", (string)m.Attribute("title"));
            // "Only you and your friend" lets friends see it, not family.
            Assert.Equal(new string[] { "0", "1", "0" },
                new string[] { (string)h.Attribute("isPublic"), (string)h.Attribute("isFriend"), (string)h.Attribute("isFamily") });
            // cbSee was left at its default on market, which is uploaded public.
            Assert.Equal("1", (string)m.Attribute("isPublic"));
            // Each photo gets the words of its own set and group, and the gupr tag.
            string[] harbourTags = ((string)h.Attribute("tags")).Split(' ');
            // Tags are split on spaces: "holidays" comes from the set name and "pets" from the
            // group name, and both were given to harbour only.
            string[] marketTags = ((string)m.Attribute("tags")).Split(' ');
            Assert.Contains("holidays", harbourTags);
            Assert.Contains("pets", harbourTags);
            Assert.Contains("gupr", harbourTags);
            Assert.Contains("gupr", marketTags);
            Assert.DoesNotContain("holidays", marketTags);

            XElement account = Account();
            Assert.True(Holds(account.Descendants("set").Single(s => (string)s.Attribute("title") == "Holidays 2007"), harbour));
            XElement pets = account.Descendants("group").Single(g => (string)g.Attribute("name") == "Cats, Dogs and Other Pets");
            Assert.True(Holds(pets, harbour));
            Assert.False(Holds(pets, market));
            Assert.True(Holds(account.Descendants("group").Single(g => (string)g.Attribute("name") == "Flickr Central"), harbour));
            // Exactly two files in the photos folder means that each checked photo was sent once.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("FLICKRNET_STUB_DIR"), "photos")).Length);
            // Uploaded photos are unchecked, so a later upload does not send them again.
            Assert.All(Photos(form).Items.Cast<ListViewItem>(), item => Assert.False(item.Checked));
            // The JPEG made for the upload is gone, and so is the temp name it came from.
            string temp = Get<string>(form, "LastTempFile");
            // LastTempFile is read from the form, and neither it nor the .tmp name with the same
            // stem may remain.
            Assert.False(File.Exists(temp));
            Assert.False(File.Exists(Path.ChangeExtension(temp, ".tmp")));

            // A photo goes with its own hide setting and watermark, whichever photo the window shows.
            form.AddFilesFromArray(new string[] { Jpeg(folder, "pier.jpg") });
            // Pier's hide setting and watermark are set on the object while photo 1 is shown, and
            // UploadPhoto is called directly, so the upload must use the values of the photo
            // passed to it.
            ImageFile pier = (ImageFile)Photos(form).Items[2].Tag;
            pier.HideFromPublic = "1";
            pier.Watermark = "Dana Whitfield";
            Select(form, 1);
            UploadStatus status;
            Assert.True(form.UploadPhoto(pier, out status));
            Assert.Equal("Hidden", (string)Stored(pier).Attribute("hiddenFromSearch"));
            string photos = Path.Combine(Environment.GetEnvironmentVariable("FLICKRNET_STUB_DIR"), "photos");
            // Pier's stored bytes must differ from market's; the test takes this to show that the
            // watermark was drawn into the image that was sent.
            Assert.NotEqual(File.ReadAllBytes(Path.Combine(photos, market.PictureID)), File.ReadAllBytes(Path.Combine(photos, pier.PictureID)));
            form.Close();
        }

        [Fact]
        public void ABatchOfANewAndAnUploadedPhoto_UnchecksTheUpdatedOne_AndPutsTheNewOneInItsSet()
        {
            NewHome();
            MainForm form = Open();
            LogIn(form);
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "new.jpg"), Jpeg(folder, "again.jpg") });
            ListView photos = Photos(form);
            // The first pass uploads only again.jpg, which then has a PictureID.
            photos.Items[0].Checked = false;
            Click(form, "button5_Click_1");
            ImageFile again = (ImageFile)photos.Items[1].Tag;
            Assert.NotEqual("", again.PictureID);

            ImageFile fresh = Select(form, 0);
            Get<ListItemSelector>(form, "lsSets").SelectByName("Family and Friends");
            Click(form, "lsSets_Leave_1");
            // Both are checked again: the second pass must upload fresh into "Family and Friends"
            // and update again.jpg without adding it to that set, and both end unchecked.
            photos.Items[0].Checked = true;
            photos.Items[1].Checked = true;
            Click(form, "button5_Click_1");

            Assert.False(photos.Items[1].Checked);
            Assert.False(photos.Items[0].Checked);
            Assert.True(Holds(Account().Descendants("set").Single(s => (string)s.Attribute("title") == "Family and Friends"), fresh));
            Assert.False(Holds(Account().Descendants("set").Single(s => (string)s.Attribute("title") == "Family and Friends"), again));
            form.Close();
        }

        [Fact]
        public void DescriptionTemplate_KeepsEachPhotosOwnTitleAndDescription()
        {
            NewHome();
            MainForm form = Open();
            LogIn(form);
            // The template is put before each description with that photo's own ID, so a PictureID
            // of 123 with "first" gives "123: first".
            form.PersistentSettings.AddDescritionTemplate = true;
            form.PersistentSettings.DescriptionTemplate = "[PhotoID]: ";
            string folder = NewFolder();
            form.AddFilesFromArray(new string[] { Jpeg(folder, "one.jpg"), Jpeg(folder, "two.jpg") });
            ImageFile one = Select(form, 0);
            Type(form, "edtTitle", "One");
            Type(form, "edtDescr", "first");
            ImageFile two = Select(form, 1);
            Type(form, "edtTitle", "Two");
            Type(form, "edtDescr", "second");
            // Photo 0 is shown again before the upload, so photo two's values must come from its
            // own record, not from the edit fields.
            Select(form, 0);

            Click(form, "button5_Click_1");

            Assert.Equal("One", (string)Stored(one).Attribute("title"));
            Assert.Equal(one.PictureID + ": first", (string)Stored(one).Attribute("description"));
            Assert.Equal("Two", (string)Stored(two).Attribute("title"));
            Assert.Equal(two.PictureID + ": second", (string)Stored(two).Attribute("description"));
            form.Close();
        }

        [Fact]
        public void Closing_KeepsThePhotoList_GroupsAndPacks_AndAShortenedSetting_ForTheNextStart()
        {
            NewHome();
            MainForm form = Open();
            LogIn(form);
            // A long watermark is saved first, so the later, shorter value must fully replace it
            // in the settings file.
            form.PersistentSettings.WatermarkText = "A watermark longer than the next one";
            form.Close();

            form = Open();
            form.PersistentSettings.WatermarkText = "Short";
            form.AddFilesFromArray(new string[] { Jpeg(NewFolder(), "a.jpg") });
            Select(form, 0);
            Type(form, "edtTitle", "Harbour");
            // The line break, comma and accented letter test that the description survives the
            // settings file unchanged.
            Type(form, "edtDescr", "Boats\r\nat dawn, café");
            Type(form, "edt1stComment", "From the pier");
            // The pack node is added to the tree directly; on the next start it must appear both
            // in the tree and in the pack list of lsGroups.
            Get<TreeView>(form, "tree").Nodes.Add("Weekend");
            form.Close();

            // Off-line, the Groups tab lists the groups of the last log-in.
            MainForm again = Open();
            Assert.Equal(FlickrState.OffLine, again.FlickrStatus);
            Assert.Equal(3, Get<ListItemSelector>(again, "lsGroups").Source.Items.Count);
            // The shorter watermark must come back as written, with nothing left over from the
            // longer one.
            Assert.Equal("Short", again.PersistentSettings.WatermarkText);
            ImageFile back = (ImageFile)Photos(again).Items[0].Tag;
            Assert.Equal(new string[] { "Harbour", "Boats\r\nat dawn, café", "From the pier" },
                new string[] { back.Title, back.Description, back.FirstComment });
            // Mono's TreeNode reads back neither children nor checks (its writer and reader use
            // different keys), so only the packs themselves are checked here.
            Assert.Equal("Weekend", Get<TreeView>(again, "tree").Nodes[0].Text);
            Assert.Equal("Weekend", Get<ListItemSelector>(again, "lsGroups").cbPackName.Items[0].ToString());
            again.Close();
        }
    }
}
