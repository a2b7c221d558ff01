/*
 * Main window of a desktop photo uploader for Flickr. It keeps a list of local image files, each
 * backed by an ImageFile that holds that photo's own title, tags, privacy choices, sets and
 * groups. Selecting photos loads their values into the editor fields, and each field's Validated
 * or Leave handler writes that one value back into every selected ImageFile through CommitEdits
 * and FillFileInfoFromGUI. The Upload button runs UploadPhotos: UploadPhoto handles each checked
 * photo, then BatchPhotoActions adds descriptions, comments, sets and groups to the fresh uploads.
 * Login is a small state machine driven by the FlickrStatus setter and TryToGetIn, started by a
 * timer once the form is shown. Settings, the file list, the group cache and the group tree are
 * loaded on Load and written back on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using FlickrNet;
using MidaDor.ListSelector;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.VisualStyles;
using System.Runtime.Serialization.Formatters.Soap;
using System.Diagnostics;
using System.Text;
using Goheer.EXIF;
using System.Text.RegularExpressions;

namespace gupr
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region variables

        /// <summary>
        /// Bare name until LoadPersistentGUI prefixes the settings folder. Every other persisted
        /// file is derived from it with Path.ChangeExtension (settings.xml gives settings.images,
        /// settings.ini and settings.packs), so changing it moves all saved data together.
        /// </summary>
        public string SettingsFileName = "";
        /// <summary>
        /// Result text of the most recent login or authorization call. Exactly "OK" means success.
        /// Any other text is shown to the user, and LogIn treats text containing "auth" (any case)
        /// as NoAuth rather than Other.
        /// </summary>
        public string LastLoginAttemptStatus = "";
        /// <summary>
        /// The first selected photo, set by UpdatePreview. btnCreateNewSet_Click refuses to run
        /// while it is null, and it keeps its last value when the selection becomes empty.
        /// </summary>
        public ImageFile CurrentImageFile;
        public FlickrInterface flickr;
        public fullScreenForm fullScreen = new fullScreenForm();
        public ModalProgressForm progress = new ModalProgressForm();
        /// <summary>
        /// Backing field for FlickrStatus. Always assign through the property, because only the
        /// setter updates the status labels, the link area and the Upload button.
        /// </summary>
        private FlickrState fState = FlickrState.OffLine;
        /// <summary>
        /// Group cache. allGroups is filled from the server list, allOfflineGroups is what the
        /// lists and icons are built from, and items holds the named packs that CreateGroupPack
        /// makes. It is saved to the .ini file on closing.
        /// </summary>
        public GroupPacks groupPacks = new GroupPacks();
        public string CurrentFileName = "";
        /// <summary>
        /// Owns the ImageFile objects behind fileList. Each list item carries its ImageFile in Tag,
        /// and deleting an item also removes that object from files.images so it is not saved
        /// again.
        /// </summary>
        public ImageFiles files = new ImageFiles();
        /// <summary>
        /// The rows built by FillListView, in the same order. FilterByGroup clears the visible
        /// rows, and ShowAll restores them from here.
        /// </summary>
        public List<ListViewItem> listViewCache = new List<ListViewItem>();
        /// <summary>
        /// Path of the temporary JPEG that LoadFileToStream writes for the current upload. It is
        /// overwritten for every photo.
        /// </summary>
        private string LastTempFile = "";
        /// <summary>
        /// Maps placeholder set ids ("{guid}", made by btnCreateNewSet_Click) to the real ids that
        /// PhotosetsCreate returns during upload. It is cleared at the start of each UploadPhotos
        /// run and read by LookUpToSetDictionary when BatchPhotoActions adds photos to sets.
        /// </summary>
        public Dictionary<string, string> newSetDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Group ids gathered from checked tree nodes by TraverseTree. visitChildNodes uses it to
        /// add each id only once.
        /// </summary>
        public List<string> SendToGroups = new List<string>();
        public int oHeight;
        public int oWidth;
        public int oLeft;
        public int oTop;
        /// <summary>
        /// Filled by LoadPersistentGUI and replaced as a whole when the settings dialog is
        /// confirmed. Upload, watermark, EXIF and tag options are all read from here at the moment
        /// they are used.
        /// </summary>
        public Settings PersistentSettings;
        /// <summary>
        /// Backing field for CurrentGroupPack.
        /// </summary>
        public GroupPack fCurrentGroupPack;
        /// <summary>
        /// The last group list fetched by ReadOnLineGroups.
        /// </summary>
        public MemberGroupInfo[] CurrentGroupInfoList;
        /// <summary>
        /// Byte length of the original file being uploaded, also handed to FlickrInterface for its
        /// progress display.
        /// </summary>
        public long CurrentFileSize;
        /// <summary>
        /// The stream being uploaded. It is opened with DeleteOnClose, so the Close call in
        /// UploadPhoto's finally block also removes the temporary JPEG behind it.
        /// </summary>
        private FileStream LastPhotoFileStream;
        /// <summary>
        /// When true, UploadPhoto and BatchPhotoActions wait a random half-second to one-second
        /// instead of calling the API. It defaults to false.
        /// </summary>
        private bool SimulateUpload;
        /// <summary>
        /// Group ids from the checked tree, each followed by a comma (for example "g1,g2,"). It is
        /// rebuilt by TraverseTree, and CommitGroups copies it into the selected photos.
        /// </summary>
        public StringBuilder GroupIDsString;
        /// <summary>
        /// Chooses how the edit panels react when no photo is selected: collapsed when true,
        /// disabled when false. It defaults to false.
        /// </summary>
        private bool hideOnNoneSelected;
        /// <summary>
        /// Records "before" or "after" for the last item moved by a drag inside fileList.
        /// </summary>
        private string dragPosition = "before";
        public Control watermarkControl = new Control();

        #endregion

        /// <summary>
        /// Wires the form after the designer code runs. Setting each combo to index 0 selects its
        /// "(default)" entry.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // ImageFiles raises this before reading each file, so BeforeFileLoad can show per-file
            // progress while the list loads.
            this.files.OnBeforeLoading += new ImageFiles.BeforeLoadingFileDelegate(BeforeFileLoad);
            this.flickr = new FlickrInterface();
            this.cbHide.SelectedIndex = 0;
            this.cbSafety.SelectedIndex = 0;
            this.cbSee.SelectedIndex = 0;
            this.cbContentType.SelectedIndex = 0;
            // The log panel stays hidden until an upload starts; button5_Click_1 opens it.
            this.fileListContainer.Panel2Collapsed = true;
            // hideOnNoneSelected is still false here, so the else branch runs and both edit panels
            // stay visible.
            if (hideOnNoneSelected)
            {
                TopSplitContainer.Panel2Collapsed = true;
                descriptionContainer.Panel2Collapsed = true;
            }
            else
            {
                TopSplitContainer.Panel2Collapsed = false;
                descriptionContainer.Panel2Collapsed = false;
            }
            this.lsSets.ItemName = "Set";
            this.lsGroups.ItemName = "Group";
            // The selector controls expose their inner buttons, and the form supplies the
            // behaviour. Both selectors get the tag editor's inner text box, so their tag helpers
            // can reach the photo's tags.
            this.lsSets.btnCreateNew.Click += new EventHandler(btnCreateNewSet_Click);
            this.lsSets.btnUpdate.Click += new EventHandler(btnSetsUpdate_Click);
            this.lsSets.tagTextBox = this.edtTags.edit;
            this.lsGroups.btnCreateNew.Click += new EventHandler(btnCreateNewGroup_Click);
            this.lsGroups.btnUpdate.Click += new EventHandler(btnGroupsUpdate_Click);
            this.lsGroups.btnUnsubscribeSelected.Click += new EventHandler(btnUnsubscribeSelected_Click);
            this.lsGroups.tagTextBox = this.edtTags.edit;
            // lsGroups also gets the pack tree, which LoadGroupIcons later uses to fill its combo
            // box through UpdateComboBoxFromTree.
            this.lsGroups.tree = this.tree;
        }

        /// <summary>
        /// Leaving a group is done on the web site, so this opens one browser page per selected
        /// group. With more than five groups selected (six or more), the user is asked first.
        /// </summary>
        private void btnUnsubscribeSelected_Click(object sender, EventArgs e)
        {

            if(lsGroups.Selection.Items.Count > 5)
                if (MessageBox.Show("You are about to open more than 5 instances of your browser\r\nAre you sure you want to do that?", "Unsubscribe Many"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            foreach (SelectorItem item in lsGroups.Selection.Items)
            {
                OfflineGroup og = item.obj as OfflineGroup;
                // The selector's items carry OfflineGroup objects, as FillGroupSelector creates
                // them. The group id goes into the query string of the leave page.
                String url = "http://www.flickr.com/groups_leave.gne?id=" + og.GroupId;
                Process.Start(url);   
            }
            // The selection is cleared once the pages are opened, whether or not the user finishes
            // leaving each group on the site.
            lsGroups.UnselectAll();
        }

        private void btnGroupsUpdate_Click(object sender, EventArgs e)
        {
            // Refreshes groupPacks.allGroups and the groups selector from the server. It does
            // nothing while offline.
            GetGroupsList();
        }

        private void btnSetsUpdate_Click(object sender, EventArgs e)
        {
            // Refreshes the sets selector from the server. It does nothing while offline.
            GetSetsList();
        }

        /// <summary>
        /// Opens a web group search rather than creating anything. The keywords box starts with the
        /// current tags, and blank or whitespace-only input opens nothing.
        /// </summary>
        private void btnCreateNewGroup_Click(object sender, EventArgs e)
        {
            String url = "";
            String s = QueryValueForm.GetString(this, "Group Search", "Group Search Keywords (space separated) : ", this.edtTags.Text);
            if (s.Trim() != string.Empty)
            {
                // EscapeUriString percent-encodes spaces and other unsafe characters, so "red
                // cars" is sent as "red%20cars".
                url = "http://www.flickr.com/search/groups/?q=" + Uri.EscapeUriString(s);
                Process.Start(url);
            }
        }

        /// <summary>
        /// Creates only a local placeholder set for the current photo. The real set is created in
        /// UploadPhoto after the photo has an id, because PhotosetsCreate is passed that photo id.
        /// </summary>
        private void btnCreateNewSet_Click(object sender, EventArgs e)
        {
            if (CurrentImageFile == null)
            {
                MessageBox.Show("For creating a new set you need to select one photo.");
                return;
            }
            GetTitleAndDescriptionForm ff = new GetTitleAndDescriptionForm();
            DialogResult dr = ff.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                Photoset ps = new Photoset();
                Guid rs = Guid.NewGuid();
                // The braces mark the id as a placeholder. LookUpToSetDictionary only looks up ids
                // that start with "{".
                ps.PhotosetId = "{" + rs.ToString() + "}";
                ps.Title = ps.PhotosetId;
                // The selector shows the name the user typed, while the Photoset itself carries
                // only the placeholder id, which is also used as its title.
                SelectorItem s = new SelectorItem(ff.textBox1.Text, ps);
                // Linking the placeholder to the photo is what makes UploadPhoto create the set.
                CurrentImageFile.LinkedNewSet = s;
                s.description = ff.textBox2.Text;
                // Inserted at position 0 so that SelectByIndex(0) selects this new entry.
                lsSets.Source.Items.Insert(0, s);
                try
                {
                    this.lsSets.SelectByIndex(0);
                    // The photo's set list is rebuilt from the selector, so it now includes the
                    // "{guid}" id. A failure here is swallowed, and the placeholder stays in the
                    // list and stays linked.
                    CurrentImageFile.Sets = GetSetsAsString();
                }catch
                {

                }
            }
        }

        /// <summary>
        /// Reading returns the stored state. Writing also rebuilds the status link text and the
        /// status bar.
        /// </summary>
        public FlickrState FlickrStatus
        {
            get
            {
                return fState;
            }
            set
            {
                fState = value;
                // Upload is disabled first, and only the OnLine case turns it back on, so every
                // other state leaves it off.
                this.btnUpload.Enabled = false;
                switch (fState)
                {
                    case FlickrState.OffLine:
                        this.lblStatus.Text = "You are currently working off-line please Log In.";
                        // The link covers exactly the words "Log In" (6 characters), found by
                        // IndexOf in the text just set.
                        this.lblStatus.LinkArea = new LinkArea(this.lblStatus.Text.IndexOf("Log In"), 6);
                        this.statusBarLabel.Text = "Off-Line";
                        break;
                    case FlickrState.NoAuth:
                        this.lblStatus.Text = "I'm not authorized to access your flickr account. Click ";
                        // p is the length of the text before "here", so LinkArea(p, 4) turns only
                        // the word "here" into the link.
                        int p = this.lblStatus.Text.Length;
                        this.lblStatus.Text += "here to authorize me!";
                        this.lblStatus.LinkArea = new LinkArea(p, 4);
                        this.statusBarLabel.Text = "Not Authorized. " + LastLoginAttemptStatus;
                        break;
                    case FlickrState.OnLine:
                        // The whole label becomes a link. Clicking it calls TryToGetIn, which
                        // opens the user's photo page while OnLine.
                        this.lblStatus.LinkArea = new LinkArea(0, this.lblStatus.Text.Length);
                        this.statusBarLabel.Text = "On-Line";
                        this.btnUpload.Enabled = true;
                        break;
                    case FlickrState.Other:
                        this.lblStatus.LinkArea = new LinkArea(0, this.lblStatus.Text.Length);
                        // Other shows the raw result of the last login attempt, for example an
                        // exception message set by LogIn.
                        this.statusBarLabel.Text = this.LastLoginAttemptStatus;
                        break;
                    default:
                        ;
                        break;
                }
            }
        }

        private void Log(string s)
        {
            // Routes through LogError, so these messages are drawn in the error colour and raise
            // ErrorCount.
            LogError(s, null);
        }

        // ===================================================================
        // ===================================================================
        // Downloading and caching group icons utilities
        // ===================================================================
        // ===================================================================

        private void StartDownloadingGroupIcons(bool ForceUpdate)
        {
            // Clear image list 

            while (this.groupIcons.Images.Count > 1)
            {
                // Image 0 is the offline placeholder that new rows use, so it is kept. Downloaded
                // icons are then appended in group order, which makes image i belong to row i-1.
                this.groupIcons.Images.RemoveAt(1);
            }
            // The flag is handed to updateGroupIcons_DoWork. BackgroundWorker.RunWorkerAsync
            // throws InvalidOperationException if the worker is still busy from an earlier call.
            this.updateGroupIcons.RunWorkerAsync(ForceUpdate);
        }

        // ===================================================================
        // ===================================================================
        // Reading on-line data
        // ===================================================================
        // ===================================================================

        private void ReadOnLineSets()
        {
            // Fetches the user's sets, gives the tag editor the API object, and refills lsSets one
            // SelectorItem per set through lvSetsItemsAdd.
            FlickrNet.Photosets sets;
            sets = this.flickr.API.PhotosetsGetList(flickr.CurrentUser.UserId);
            this.edtTags.API = flickr.API;
            lsSets.Clear();
            foreach (FlickrNet.Photoset personalSet in sets.PhotosetCollection)
            {
                ListViewItem l = new ListViewItem(personalSet.Title);
                l.Tag = personalSet;
                lvSetsItemsAdd(l);

            }

        }

        private void lvSetsClear()
        {
        }

        private void lvSetsItemsAdd(ListViewItem l)
        {
            // Turns the ListViewItem into a SelectorItem with the same text and the same Photoset
            // object, which is what GetSetsAsString and GetPhotoSetByID look for.
            lsSets.Source.Items.Add(new SelectorItem(l.Text, l.Tag));
        }

        /// <summary>
        /// Full refresh of the group list view. It fetches groups, rebuilds the rows and restarts
        /// the icon download. It is reached with F5 in the groups list.
        /// </summary>
        private void ReadOnLineGroups(bool ForceDownloadIcons)
        {
            if (this.flickr.API == null)
            {
                MessageBox.Show("Please Log In first", "Off-Line");
                return;
            }
            try
            {
                // Assigning allGroups updates the cache, and FillListView then builds rows from
                // allOfflineGroups. Any failure, including network errors, is shown in a message
                // box.
                CurrentGroupInfoList = this.flickr.API.GroupPoolGetGroups();
                groupPacks.allGroups = CurrentGroupInfoList;
                FillListView(groupPacks.allOfflineGroups);
                StartDownloadingGroupIcons(ForceDownloadIcons);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }

        }

        // ===================================================================
        // ===================================================================
        // Loading and saving persistent items
        // ===================================================================
        // ===================================================================

        // This will store the file paths of the file list.
        private void SaveFileList()
        {
            // Writes the list to a file next to the settings file, with the .images extension.
            this.files.SaveToFile(Path.ChangeExtension(SettingsFileName, ".images"), fileList);
        }

        // ===================================================================
        // This will load all files from a persistent file
        private void LoadFileList()
        {
            // Reading many thumbnails can take a while, so the progress form is shown.
            // BeforeFileLoad updates it per file, and Stop runs in finally so the form closes even
            // when loading throws.
            progress.Start(this, "Loading Photos...");
            try
            {
                this.files.LoadFromFile(Path.ChangeExtension(SettingsFileName, ".images")
                    , fileList, photoThumbs);

            }
            finally
            {
                progress.Stop();
            }

        }

        /// <summary>
        /// Two independent steps. First the settings folder under LocalApplicationData\gupr\ is
        /// created if missing. Then the saved settings are read, and the window bounds, window
        /// state and auth token are restored.
        /// </summary>
        private void LoadPersistentGUI()
        {
            // Pre-set some stuff
            try
            {
                Global.SettingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\gupr\\";
                SettingsFileName = "settings.xml";
                if (!Directory.Exists(Global.SettingsFolder))
                {
                    Directory.CreateDirectory(Global.SettingsFolder);
                }
                // If the folder step throws before this line, SettingsFileName keeps the bare
                // "settings.xml" and resolves against the current directory.
                SettingsFileName = Global.SettingsFolder + SettingsFileName;
            } catch (Exception ex)
            {
                LogError(ex.Message, null);
            }
            try
            {
                // A default object is assigned before reading, so a missing or unreadable file (as
                // on the first run) still leaves usable settings.
                this.PersistentSettings = new Settings();
                FileStream FileStreamIn = new FileStream(SettingsFileName, FileMode.Open);
                SoapFormatter s = new SoapFormatter();
                this.PersistentSettings = (Settings)s.Deserialize(FileStreamIn);
                FileStreamIn.Close();
                this.Top = this.PersistentSettings.Top;
                this.Left = this.PersistentSettings.Left;
                this.Height = this.PersistentSettings.Height;
                this.Width = this.PersistentSettings.Width;
                this.WindowState = this.PersistentSettings.WindowState;
                // The saved token lets FlickrInterface log in at startup without asking for
                // authorization again.
                this.flickr.AuthToken = this.PersistentSettings.AuthToken;
            }
            catch
            {
                // Maybe it is the first run..
            }
        }

        /// <summary>
        /// Loads the group cache from the .ini file, then the pack tree from the .packs file, then
        /// refills lsGroups and its combo box from them. A missing .packs file only leaves the tree
        /// empty; the group cache is still loaded.
        /// </summary>
        private void LoadGroupIcons()
        {
            progress.Start(this, "Loading Group Icons");
            try
            {
                // Group name and icon cache
                this.groupPacks.Load(Path.ChangeExtension(SettingsFileName, ".ini"));
                // Group grouping tree
                try
                {
                    TreePersistence.loadTree(this.tree, Path.ChangeExtension(SettingsFileName, ".packs"));
                    this.FillGroupSelector();
                    // Must run after loadTree, because the combo box is built from the tree's
                    // nodes.
                    this.lsGroups.UpdateComboBoxFromTree();
                }
                catch
                {
                    // Maybe it is the first run..
                }
            }
            finally
            {
                progress.Stop();
            }
        }

        // This will load all persistent GUI items
        // Put here anything you want to save and load
        private void LoadPersistentItems()
        {
            try
            {
                LoadFileList();
            }
            catch (Exception ex)
            {
                LogError(ex.Message, null);
            }
            try
            {
                LoadGroupIcons();
            }
            catch (Exception ex)
            {
                LogError(ex.Message,  null);
            }
        }

        /// <summary>
        /// The order matters. LoadPersistentGUI sets SettingsFileName, and the loaders that follow
        /// derive their file names from it. The actual login happens later, from timerStartUp,
        /// after the form is shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Enabled here rather than in the designer, which sets MultiLine to false for every
            // text field.
            edtDescr.MultiLine = true;
            edt1stComment.MultiLine = true;
            LoadPersistentGUI();
            LoadPersistentItems();

            // Going through the property disables Upload and shows the "Log In" link until the
            // login attempt finishes.
            FlickrStatus = FlickrState.OffLine;

            this.AreThereImagesInTheList();
            AreThereGroupsInTheTree();


        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Asks FlickrInterface for an auth token; the result text is not kept.
            this.flickr.RetrieveAuthToken();
        }

        /// <summary>
        /// Refreshes only the cache and the groups selector, not groupsListView1 or the icons. It
        /// returns silently while the API object is null (not logged in).
        /// </summary>
        public void GetGroupsList()
        {
            if (flickr.API == null)
            {
                return;
            }
            FlickrNet.MemberGroupInfo[] mgi = flickr.API.GroupPoolGetGroups();
            groupPacks.allGroups = mgi;
            this.FillGroupSelector();
        }

        public void FillGroupSelector()
        {
            // Rebuilds the selector's source list with one SelectorItem per cached group, each
            // carrying its OfflineGroup.
            lsGroups.Clear();
            foreach (OfflineGroup og in this.groupPacks.allOfflineGroups)
            {
                lsGroups.Source.Items.Add(new SelectorItem(og.GroupName, og));
            }
        }

        /// <summary>
        /// Rebuilds the sets selector from the server. Placeholders from btnCreateNewSet_Click are
        /// dropped, because the selector is cleared first.
        /// </summary>
        public void GetSetsList()
        {
            if (flickr.API == null)
            {
                return;
            }
            FlickrNet.Photosets sets = flickr.API.PhotosetsGetList(flickr.CurrentUser.UserId);
            lsSets.Clear();
            foreach (FlickrNet.Photoset ps in sets.PhotosetCollection)
            {
                lsSets.Source.Items.Add(new SelectorItem(ps.Title, ps));
            }
        }

        /// <summary>
        /// Returns true only when FlickrInterface reports "OK" and every profile step after it
        /// succeeds. Any other result switches to NoAuth or Other and shows the offline picture.
        /// </summary>
        public bool LogIn()
        {
            this.LastLoginAttemptStatus = this.flickr.LogIn();
            if (this.LastLoginAttemptStatus == "OK")
            {
                try
                {
                    this.lblUserName.Text = this.flickr.CurrentUser.UserName + "'s Photostream";
                    progress.Update("Connecting to " + this.lblUserName.Text, 0, 0);
                    // IsPro is a numeric flag, where 1 adds "(pro)" to the label.
                    if (this.flickr.CurrentUser.IsPro == 1)
                    {
                        this.lblUserName.Text += " (pro)";
                    }

                    // Downloads the buddy icon synchronously, so the UI waits for it.
                    this.buddyIcon.Load(this.flickr.CurrentUser.BuddyIconUrl.AbsoluteUri);

                    PersonPhotosSummary photoSum = this.flickr.CurrentUser.PhotosSummary;
                    if (photoSum != null)
                    {
                        // Builds text such as "1 photo, 250 views". A count above 1 takes the
                        // plural, and 0 stays singular.
                        this.lblStatus.Text = String.Format("{1} {2}, {3} {4}", this.flickr.CurrentUser.RealName,
                            photoSum.PhotoCount,
                            photoSum.PhotoCount > 1 ? "photos" : "photo",
                            photoSum.Views,
                            photoSum.Views > 1 ? "views" : "view");
                    }
                    // The state becomes OnLine before sets and groups are fetched. If those calls
                    // throw, the catch below switches it to Other.
                    this.FlickrStatus = FlickrState.OnLine;
                    GetGroupsList();
                    GetSetsList();
                    return true;
                }
                catch (Exception ex)
                {
                    this.LastLoginAttemptStatus = ex.Message;
                    this.FlickrStatus = FlickrState.Other;
                    LogError(ex.Message,  null);
                    return false;
                }
            }
            else
            {
                this.buddyIcon.Image = this.offlineBuddy.Image;
                this.lblStatus.Text = "Cannot Log In. (" + this.LastLoginAttemptStatus + ")";
                // A case-insensitive search for "auth" in the error text chooses NoAuth, which
                // leads TryToGetIn into the authorization flow instead of plain retries.
                if (this.LastLoginAttemptStatus.ToLower().Contains("auth"))
                {
                    this.FlickrStatus = FlickrState.NoAuth;
                }
                else
                {
                    this.FlickrStatus = FlickrState.Other;
                }
            }
            return false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        public GroupPack CurrentGroupPack
        {
            get
            {
                return fCurrentGroupPack;
            }
            set
            {
                fCurrentGroupPack = value;
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds one row with the same columns as FillListView: name, id, photo count, privacy, and
        /// "admin" or empty. Unlike FillListView, it neither sets og.tag nor adds the row to
        /// listViewCache.
        /// </summary>
        private ListViewItem AddListItemFromGroup(OfflineGroup og)
        {
            ListViewItem l = new ListViewItem(og.GroupName);
            l.ImageIndex = 0;
            l.SubItems.Add(og.GroupId);
            l.SubItems.Add(og.NumberOfPhotos.ToString());
            l.SubItems.Add(og.Privacy.ToString());
            // IsAdmin is the string "1" for groups the user administers.
            if (og.IsAdmin == "1")
            {
                l.SubItems.Add("admin");
            }
            else
                l.SubItems.Add("");
            this.groupsListView1.Items.Add(l);
            return l;
        }

        /// <summary>
        /// Rebuilds the rows and listViewCache in allOfflineGroups order, so row index equals group
        /// index. SyncronizeFromGroupPack and groupsListView1_MouseDown depend on that.
        /// </summary>
        private void FillListView(List<OfflineGroup> gis)
        {
            // ListView.Clear removes both items and columns.
            groupsListView1.Clear();
            listViewCache.Clear();
            foreach (OfflineGroup og in gis)
            {
                ListViewItem l = new ListViewItem(og.GroupName);
                l.Checked = false;
                // Every row starts with placeholder image 0. updateGroupIcons later points it at
                // the downloaded icon.
                l.ImageIndex = 0;
                l.SubItems.Add(og.GroupId);
                l.SubItems.Add(og.NumberOfPhotos.ToString());
                l.SubItems.Add(og.Privacy.ToString());
                if (og.IsAdmin == "1")
                {
                    l.SubItems.Add("admin");
                }
                else
                    l.SubItems.Add("");
                // og.tag links the group back to its row, which the group drag-and-drop code and
                // BuildFromTags read.
                og.tag = l;
                this.groupsListView1.Items.Add(l);
                this.listViewCache.Add(l);
            }
            this.groupsListView1.Invalidate();
        }

        // Sets the check on the list items
        // according wth a group pack
        private void SyncronizeFromGroupPack(GroupPack gp)
        {
            if (gp == null)
            {
                // apply none
                return;
            }
            for (int i = 0; i < this.groupsListView1.Items.Count; i++)
            {
                ListViewItem l = this.groupsListView1.Items[i];
                OfflineGroup og = this.groupPacks.allOfflineGroups[l.Index];
                if (og != null)
                {
                    // find if this group is present in the current group pack
                    if (gp.GroupIDs.IndexOf(og.GroupId) == -1)
                    {
                        l.Checked = false;
                    }
                    else
                    {
                        l.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Its own type serves as the drag-and-drop data format, so the tree and list handlers can
        /// test for typeof(ListOfGroups).
        /// </summary>
        public class ListOfGroups : List<OfflineGroup>
        {
        };

        /// <summary>
        /// Adds dropped groups to the pack named by node n. With n null, a new top-level node named
        /// after the first dropped group is made, or null is returned when nothing was dropped.
        /// Example: dropping A and B on empty space makes node "A" with children A and B, both
        /// checked.
        /// </summary>
        private GroupPack CreateGroupPack(TreeNode n, ListOfGroups gl)
        {
            if (n == null)
            {
                n = new TreeNode();
                if (gl.Count == 0)
                {
                    return null;
                }
                n.Text = gl[0].GroupName;
                this.tree.Nodes.Add(n);
            }
            // Packs are found by node text, so two nodes with the same text share one GroupPack.
            String name = n.Text;
            GroupPack gp = null;
            GroupPack gpFound = this.groupPacks.GetGroupPackByName(name);
            if (gpFound == null)
            {
                gp = new GroupPack();
                gp.Name = name;
            }
            else
            {
                gp = gpFound;
            }
            // go through all dropped groups
            foreach (OfflineGroup og in gl)
            {
                // Store the offline group in the group pack
                if (gp.GroupIDs.IndexOf(og.GroupId) < 0)
                {
                    gp.GroupIDs.Add(og.GroupId);

                    TreeNode n2 = new TreeNode(og.GroupName.Trim());
                    n2.ImageIndex = n.ImageIndex;
                    // The group id goes in Tag as a string. visitChildNodes takes any string Tag
                    // to be a group id.
                    n2.Tag = og.GroupId;
                    n2.Checked = true;
                    // The parent is checked too, because TraverseTree only descends into checked
                    // top-level nodes.
                    n.Checked = true;
                    n.Nodes.Add(n2);
                }
            }
            // Only a new pack is added to the list. A found pack was changed in place.
            if (gpFound == null)
            {
                this.groupPacks.items.Add(gp);
            }
            return gp;
        }

        private void packName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void AreThereImagesInTheList()
        {
            // The drop hint is visible only while the list is empty.
            if (this.fileList.Items.Count > 0)
            {
                this.dragLabel1.Visible = false;
            }
            else
            {
                dragLabel1.Visible = true;
            }
        }

        private void AreThereGroupsInTheTree()
        {
        }

        /// <summary>
        /// Writes title, watermark and description into the bitmap's EXIF through EXIFextractor.
        /// Each is written only when its setting is on and the value is not empty, under the fixed
        /// tag number beside it. LoadFileToStream calls this after rotating and watermarking and
        /// before saving the JPEG. Failures are logged and the upload continues.
        /// </summary>
        public void UpdateEXIFTags(Bitmap bmp, ImageFile f)
        {
            try
            {
                EXIFextractor exif = new EXIFextractor(ref bmp, "\n");
                if (this.PersistentSettings.AddTitleToEXIF)
                {
                    if (f.Title != string.Empty)
                        exif.setTag(0x10D, f.Title);
                }
                if (this.PersistentSettings.AddCopyrightToEXIF)
                {
                    if (f.Watermark != String.Empty)
                        exif.setTag(0x8298, f.Watermark);
                }
                if (this.PersistentSettings.AddDescriptionToEXIF)
                {
                    if (f.Description != string.Empty)
                        exif.setTag(0x10E, f.Description);
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message, null);
                // we might not have EXIF
            }
        }


        /// <summary>
        /// Builds the bytes that get uploaded. It loads the original, applies the stored angle and
        /// flips, watermarks if needed, adds EXIF fields, saves a temporary JPEG and returns it as
        /// a stream. The caller owns the stream, and closing it deletes the file.
        /// </summary>
        public FileStream LoadFileToStream(string strFileName, ImageFile imgf)
        {
            // A bitmap made from a file keeps that file locked until it is disposed, which happens
            // at the Dispose call below.
            Bitmap img = new Bitmap(strFileName);
            ImageUtilities.RotateFromAngle(img, imgf.angle, imgf.FlipX, imgf.FlipY);
            if (NeedWatermark(imgf))
            {
                this.WaterMarkImage(img, imgf);
            }
            // Make the image a jpg so we don't have problem with uploading
            LastTempFile = Path.ChangeExtension(Path.GetTempFileName(), ".jpg");
            // Path.ChangeExtension on the .jpg path gives back the placeholder's .tmp name.
            File.Delete(Path.ChangeExtension(LastTempFile, ".tmp"));
            UpdateEXIFTags(img, imgf);
            // Always saved as JPEG, whatever the source format.
            img.Save(LastTempFile, System.Drawing.Imaging.ImageFormat.Jpeg);
            img.Dispose();
            // The temp file goes when UploadPhoto closes the stream.
            FileStream FileStreamIn = new FileStream(LastTempFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
            return FileStreamIn;
        }

        /// <summary>
        /// Upload entry point for the file transformation; it passes straight through to
        /// LoadFileToStream.
        /// </summary>
        private FileStream TransformPhoto(string inFile, ImageFile imgf)
        {
            return this.LoadFileToStream(inFile, imgf);
        }

        // ===================================================================
        // ===================================================================
        // Logging utilities
        // ===================================================================
        // ===================================================================

        private void LogStatus(string line, object obj)
        {
            try
            {
                LogItem l = new LogItem(LogType.Normal, line, obj);
                this.logList.Items.Add(l);
                this.logList.SelectedIndex = logList.Items.Count - 1;
            }
            catch
            {
                // don't care
            }
        }

        /// <summary>
        /// Same as LogStatus, but the entry is drawn in red and ErrorCount goes up. button5_Click_1
        /// resets the counter before each upload.
        /// </summary>
        private void LogError(string line, object obj)
        {
            try
            {
                LogItem l = new LogItem(LogType.Error, line, obj);
                this.logList.Items.Add(l);
                this.logList.SelectedIndex = logList.Items.Count - 1;
                ErrorCount++;
            }
            catch
            {
                // don't care
            }
        }

        public int ErrorCount = 0;

        // ===================================================================
        // ===================================================================
        //  Macro utilities
        // ===================================================================
        // ===================================================================

        /*
		 * [PhotoID]               returns the ID of the photo on flickr 
         *                          (only available after the photo has been uploaded)
         *                          (useful in the first comment for example... <br> <a href="http://www.flickr.com/photo_zoom.gne?id=[PhotoID]">original version</a>
		 * [ExtensionFile]
		 * [FileName]
		 * [FilePath]
		 * [EquipMake]            returns the make of camera equipment used as saved in the photo's EXIF data
		 * [EquipModel]           returns the model of camera equipment used as saved in the photo's EXIF data
		 * [Watermark]            returns the watermark if specified for this photo
		 * [ImageInfo]            it was used to decided the wathermark
         * 
		 * 
		 * <br>                   returns a linebreak
		 */

        /// <summary>
        /// Use all available macros
        /// </summary>
        /// <param name="img"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public string InterpretMacros(ImageFile img, string line)
        {
            line = line.Replace("[PhotoID]", img.PictureID);
            line = line.Replace("[Watermark]", img.Watermark);
            line = line.Replace("[ExtensionFile]", img.ExtensionFile);
            line = line.Replace("[FileName]", img.fileName);
            line = line.Replace("[FilePath]", img.filePath);
            line = line.Replace("[ImageInfo]", img.imageInfo);
            line = line.Replace("[EquipMake]", img.GetEXIFTag("Equip Make"));
            line = line.Replace("[EquipModel]", img.GetEXIFTag("Equip Model"));

            // Don't touch the following 2 lines!
            line = line.Replace("<br>", "\r\n");
            return line;
        }

        // ===================================================================
        // ===================================================================
        //  Uploading utilities
        // ===================================================================
        // ===================================================================
        public bool UploadPhoto(ImageFile img, out UploadStatus uploadStatus)
        {
            uploadStatus = UploadStatus.Unknown;
            String photoId = "";
            this.CurrentFileName = img.filePath;
            System.IO.FileInfo f = new FileInfo(CurrentFileName);
            // FileInfo.Length throws FileNotFoundException for a missing file. This happens before
            // the try, so the exception reaches UploadPhotos.
            this.CurrentFileSize = f.Length;
            this.flickr.CurrentFileSize = this.CurrentFileSize;

            // Gives FlickrInterface the form and the log's progress bar so it can report upload
            // progress.
            this.flickr.GUI = this;
            this.flickr.FileProgress = this.fileProgress;

            LastPhotoFileStream = null;
            // prepare to load in a stream
            LastPhotoFileStream = this.TransformPhoto(this.CurrentFileName, img);
            try
            {
                int IsPublic = 0;
                int IsFriend = 0;
                int IsFamily = 0;
                ContentType contType = ContentType.None;
                // ContentType holds the cbContentType index as a string: "0" Photo, "1"
                // Screenshot, "2" Other. Any other value sends None.
                switch (img.ContentType)
                {
                    case "0":
                        contType = ContentType.Photo;
                        break;
                    case "1":
                        contType = ContentType.Screenshot;
                        break;
                    case "2":
                        contType = ContentType.Other;
                        break;
                    default:
                        contType = ContentType.None;
                        break;
                }
                HiddenFromSearch hidden = HiddenFromSearch.None;
                // "0" and "1" are cbHide indexes ("don't hide", "hide") stored on the photo.
                if (img.HideFromPublic == "0")
                {
                    hidden = HiddenFromSearch.Visible;
                }
                if (img.HideFromPublic == "1")
                {
                    hidden = HiddenFromSearch.Hidden;
                }

                SafetyLevel safety = SafetyLevel.None;
                // SafetyLevel holds the cbSafety index: "0" Safe, "1" Moderate, "2" Restricted.
                // Anything else sends None.
                switch (img.SafetyLevel)
                {
                    case "0":
                        safety = SafetyLevel.Safe;
                        break;
                    case "1":
                        safety = SafetyLevel.Moderate;
                        break;
                    case "2":
                        safety = SafetyLevel.Restricted;
                        break;
                    default:
                        safety = SafetyLevel.None;
                        break;
                }

                // WhoCanSee holds the cbSee index and is turned into three 0/1 flags. "0" is
                // public, "4" is friends and family. Any value outside "0" to "4" leaves all three
                // at 0.
                switch (img.WhoCanSee)
                {
                    case "0":
                        IsPublic = 1;
                        IsFriend = 0;
                        IsFamily = 0;
                        break;
                    case "1":
                        IsPublic = 0;
                        IsFriend = 0;
                        IsFamily = 0;
                        break;
                    case "2":
                        IsPublic = 0;
                        IsFriend = 0;
                        IsFamily = 1;
                        break;
                    case "3":
                        IsPublic = 0;
                        IsFriend = 1;
                        IsFamily = 0;
                        break;
                    case "4":
                        IsPublic = 0;
                        IsFriend = 1;
                        IsFamily = 1;
                        break;
                }
                // A PictureID means the photo was uploaded before. If the context lookup returns
                // null, the id is cleared and the photo is uploaded fresh. If the lookup throws,
                // the error is logged and the fresh upload below runs as well.
                if (img.PictureID.Trim() != string.Empty)
                {
                    try
                    {
                        photoId = img.PictureID;
                        Context photoContext = flickr.API.PhotosGetContext(photoId);
                        if (photoContext == null)
                        {
                            // Couldn't get the photoId, let's assume 
                            // it no longer exists
                            img.PictureID = "";
                            // Selected false means UploadPhotos leaves the item unchecked when it
                            // syncs the checkboxes.
                            img.Selected = false;
                        }
                        else
                        {
                            LogStatus("Updating " + img.fileName, img);
                            bool hadErrors = false;
                            try
                            {
                                // The update calls run in sequence. The first one that throws
                                // skips the rest, logs the error and makes the method return
                                // false. The hidden-from-search choice is sent through
                                // PhotosSetSafetyLevel.
                                flickr.API.ReplacePicture(LastPhotoFileStream, photoId);
                                flickr.API.PhotosSetMeta(
                                    photoId
                         , img.Title
                         , img.Description);
                                flickr.API.PhotosSetTags(
                                    photoId
                                   , img.Tags
                                 );
                                flickr.API.PhotosSetSafetyLevel(
                                              photoId
                                            , hidden
                                                 );
                                flickr.API.PhotosSetPerms(
                                           photoId
                                               , IsPublic != 0
                                               , IsFamily != 0
                                               , IsFriend != 0
                                               , FlickrNet.PermissionComment.Everybody
                                             , FlickrNet.PermissionAddMeta.Everybody
                                       );
                                uploadStatus = UploadStatus.Update;
                            }
                            catch (Exception ex)
                            {
                                LogError("Error replacing varions properties - " + ex.Message, img);
                                hadErrors = true;
                            }
                            // Returning from inside the try still runs the finally below, so the
                            // temporary stream is closed and its file deleted.
                            return !hadErrors;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError("Error Retrieving Photo Context - " + ex.Message, img);
                    }
                }

                if (LastPhotoFileStream != null)
                {
                    if (SimulateUpload)
                    {
                        // The simulated id is not stored, and uploadStatus stays Unknown, so
                        // UploadPhotos does not run batch actions for it.
                        photoId = "12761627";
                        RandomDelay(500, 1000);
                    }
                    else
                    {
                        if (this.PersistentSettings.AddSetWordsToTags)
                        {
                            // Selection reflects the selector's current state. UploadPhotos
                            // selects only this photo's item before calling, so the words come
                            // from this photo's own sets and groups.
                            this.lsSets.AddAllWordsFromListToTags(this.lsSets.Selection, img);
                        }
                        if (this.PersistentSettings.AddGroupWordsToTags)
                        {
                            this.lsGroups.AddAllWordsFromListToTags(this.lsGroups.Selection, img);
                        }
                        if (this.PersistentSettings.AddGUPRToTags)
                        {
                            // Appends " gupr" to the tags once, with a space before it.
                            if (!img.Tags.Contains(" gupr"))
                            {
                                StringBuilder s = new StringBuilder(img.Tags);
                                s.Append(' ');
                                s.Append("gupr");
                                img.Tags = s.ToString();
                            }
                        }
                        // The returned id is stored in PictureID. The set creation below,
                        // BatchPhotoActions and the [PhotoID] macro all use it.
                        photoId = flickr.API.UploadPicture(
                                     LastPhotoFileStream
                                     , img.Title
                                     , img.Description
                                     , img.Tags
                                     , IsPublic
                                     , IsFriend
                                     , IsFamily
                                     , contType
                                    , safety
                                    , hidden);
                        uploadStatus = UploadStatus.Upload;
                        img.PictureID = photoId;
                    }
                    Photoset tmpSet = null;
                    // A placeholder set from btnCreateNewSet_Click is created on the server with
                    // this photo. The placeholder-to-real id pair is recorded, and the
                    // SelectorItem is pointed at the real Photoset so GetPhotoSetByID can find it
                    // by its new id.
                    if (img.LinkedNewSet != null)
                    {
                        // First we create the new photoset
                        try
                        {
                            Photoset ps = img.LinkedNewSet.obj as Photoset;
                            String oldId = ps.PhotosetId;
                            this.LogStatus("Creating a new set named: " + img.LinkedNewSet.text, img.LinkedNewSet);
                            tmpSet = flickr.API.PhotosetsCreate(
                                                img.LinkedNewSet.text
                                              , img.LinkedNewSet.description
                                               , img.PictureID);
                            // Then we look up the id of the created set
                            newSetDictionary.Add(oldId, tmpSet.PhotosetId);
                            try
                            {
                                img.LinkedNewSet.obj = tmpSet;
                            }
                            catch
                            {
                                // Don't care
                            }
                        }
                        catch (Exception ex)
                        {
                            LogError("Error creating new set: " + ex.Message, null);
                        }
                    }
                }
                else
                {
                    photoId = "";
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message,  null);
                return false;
            }
            finally
            {
                // Closing deletes the temporary JPEG, because LoadFileToStream opened it with
                // DeleteOnClose.
                LastPhotoFileStream.Close();
            }
            // Lets the window repaint and the progress form react between photos.
            Application.DoEvents();
            return true;
        }

        /// <summary>
        /// Follow-up steps for a freshly uploaded photo, run after all uploads finish: optional
        /// description template, first comment, set membership, then group pools. Each step has its
        /// own error handling, so a failure in one still lets the later ones run.
        /// </summary>
        public void BatchPhotoActions(ImageFile img)
        {
            // Update the photo info

            // 2. prepare the description field
            if (this.PersistentSettings.AddDescritionTemplate)
            {
                // The template is put before or after the photo's own description. Example:
                // "Sunset" with " by [FileName]" in the After position gives "Sunset by
                // [FileName]", and the macros are then expanded.
                StringBuilder sb = new StringBuilder(img.Description);
                String templ = this.PersistentSettings.DescriptionTemplate;
                if (this.PersistentSettings.DescriptionTemplatePosition
                        == Settings.TemplatePosition.Before)
                {
                    sb.Insert(0, templ);
                }
                if (this.PersistentSettings.DescriptionTemplatePosition
                        == Settings.TemplatePosition.After)
                {
                    sb.Append(templ);
                }
                // Macros are applied to the combined text, so placeholders in both the template
                // and the description are filled. [PhotoID] is available because the photo has
                // just been uploaded.
                String desc = this.InterpretMacros(img
                        , sb.ToString());
                // 3. set the description on the server
                try
                {
                    this.flickr.API.PhotosSetMeta(
                        img.PictureID
                        , img.Title
                        , desc);
                }
                catch (Exception ex)
                {
                    LogError(String.Format("Error Updating Description - {0}", ex.Message), img);
                }
            }

            // ==========================
            // Post first comment
            // ==========================
            try
            {
                // Posts the first comment only when it is not empty. In simulation it only waits.
                if (Need1stComment(img))
                {
                    if (SimulateUpload)
                    {
                        RandomDelay(500, 1000);
                    }
                    else
                        this.flickr.API.PhotosCommentsAddComment(
                            img.PictureID
                            , img.FirstComment);
                }
            }
            catch (Exception ex)
            {
                LogError(String.Format("Error Posting Comment - {0}", ex.Message), img);
            }
            Application.DoEvents();
            // ==========================
            // Send to photo sets
            // ==========================
            FlickrNet.Photoset ps = null;
            try
            {
                if (img.Sets != string.Empty)
                {
                    // GetSetsAsString ends every id with a comma, so the last piece is empty and
                    // is skipped by the check below.
                    String[] sets = img.Sets.Split(new char[] { ',' });
                    foreach (String set in sets)
                    {
                        if (set.Trim() == string.Empty)
                        {
                            continue;
                        }
                        // Placeholder ids created during this run are swapped for the real set
                        // ids.
                        String crtSetID = this.LookUpToSetDictionary(set);
                        // The Photoset lookup is used only for the log text. The photo is added to
                        // the set even when the lookup finds nothing.
                        ps = this.GetPhotoSetByID(crtSetID);
                        if (ps != null)
                        {
                            LogStatus(String.Format("Adding to {0} set", ps.Title), ps);
                        }
                        // Runs inside the same try as the loop, so one failing set stops the sets
                        // that follow it.
                        this.flickr.API.PhotosetsAddPhoto(
                            crtSetID,
                            img.PictureID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(String.Format("Exception getting group. {0}", ex.Message), null);
                if (ps != null)
                {
                    LogError(String.Format("{0} - {1}", ps.Title, ex.Message), ps);
                }
                else
                {
                    LogError(ex.Message,  img);
                }
            }
            Application.DoEvents();

            // ==========================
            // Send to Groups
            // ==========================
            OfflineGroup og = null;
            {
                List<String> GroupsWithoutDuplicates = new List<String>();
                // Distinct drops repeated ids, for example from BuildFromTags matching one group
                // through two tags. The empty piece left by the trailing comma is skipped below.
                GroupsWithoutDuplicates.AddRange(img.GroupIDs.Split(new char[] { ',' }).Distinct());

                foreach (String id in GroupsWithoutDuplicates)
                {
                    if (id.Trim() == string.Empty)
                        continue;
                    // The progress form's Cancel stops the remaining groups of this photo.
                    if (progress.CancelCurrentOperation)
                    {
                        // exit from for
                        break;
                    }
                    try
                    {
                        // The group lookup is only for readable log text. Its failure is logged,
                        // and the add below is still attempted with the raw id.
                        og = this.groupPacks.GetGroupByID(id);
                        if (og != null)
                        {
                            LogStatus(String.Format("Adding to {0}", og.GroupName), og);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception getting group. {0}", ex.Message);
                        if (og != null)
                        {
                            LogError(String.Format("{0} - {1}", og.GroupName, ex.Message), og);
                        }
                        else
                        {
                            LogError(ex.Message,  img);
                        }
                    }
                    Application.DoEvents();

                    try
                    {
                        if (SimulateUpload)
                        {
                            this.RandomDelay(500, 1000);
                        }
                        else
                        {
                            // GroupPoolAdd reports success as a bool, and only true is logged as
                            // "Added".
                            if (this.flickr.API.GroupPoolAdd(img.PictureID, id))
                            {
                                if (og != null)
                                {
                                    LogStatus(String.Format("Added to {0}", og.GroupName), og);
                                }
                                else
                                {
                                    LogStatus(String.Format("Added to {0}", id), id);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Cannot send to {0} - {1}", og != null ? og.GroupName : id, ex.Message);
                        if (og != null)
                        {
                            LogError(String.Format("{0} - {1}", og.GroupName, ex.Message), og);
                        }
                        else
                        {
                            LogError(ex.Message,  img);
                        }
                    }
                    Application.DoEvents();

                }
            }
        }

        /// <summary>
        /// Linear search of the sets selector's source list for a Photoset with this id. It returns
        /// null when none matches.
        /// </summary>
        private FlickrNet.Photoset GetPhotoSetByID(string set)
        {
            foreach (SelectorItem x in lsSets.Source.Items)
            {
                if (x.obj is FlickrNet.Photoset && (x.obj as FlickrNet.Photoset).PhotosetId == set)
                {
                    return x.obj as FlickrNet.Photoset;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the real id for a placeholder created in this run, otherwise the input
        /// unchanged. Example: with "{1234}" mapped to "5678", "{1234}" gives "5678", while "5678"
        /// or an unknown "{999}" come back as given.
        /// </summary>
        public string LookUpToSetDictionary(string crtSetID)
        {
            String outSetID = "";
            if (newSetDictionary.Count > 0)
            {
                if (crtSetID.StartsWith("{"))
                {
                    this.newSetDictionary.TryGetValue(crtSetID, out outSetID);
                }
            }
            if (!String.IsNullOrEmpty(outSetID))
            {
                return outSetID;
            }
            return crtSetID;
        }

        /// <summary>
        /// Waits while pumping window messages, so the UI keeps painting. Because the condition is
        /// tested after the body, ms 0 still runs one DoEvents pass, and the loop ends once elapsed
        /// time exceeds ms.
        /// </summary>
        public void Delay(int ms)
        {
            Stopwatch sWatch = new Stopwatch();
            sWatch.Start();
            do
            {
                System.Windows.Forms.Application.DoEvents();
            }
            while (sWatch.ElapsedMilliseconds <= ms);
            sWatch.Stop();
        }

        /// <summary>
        /// Random.Next excludes the upper bound, so (500, 1000) waits between 500 and 999 ms,
        /// pumping messages the whole time.
        /// </summary>
        private void RandomDelay(int minTime, int maxTime)
        {
            Stopwatch sWatch = new Stopwatch();
            Random r = new Random();
            int crtTime = r.Next(minTime, maxTime);
            sWatch.Start();
            while (sWatch.ElapsedMilliseconds < crtTime)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            sWatch.Stop();
        }

        /// <summary>
        /// Blocks user input on the form during an upload.
        /// </summary>
        public void DisableMainForm()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Brings the form back to the front after the progress form and any browser windows.
        /// </summary>
        public void EnableMainForm()
        {
            this.Enabled = true;
            this.BringToFront();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Two phases. First each checked photo goes through UploadPhoto. Then batch actions run
        /// for the fresh uploads, and each checkbox is set to its photo's Selected flag. It always
        /// returns true, and per-photo failures are only logged.
        /// </summary>
        public bool UploadPhotos()
        {


            progress.Start(this, "Uploading files");
            UploadStatus uploadStatus = UploadStatus.Unknown;
            List<ImageFile> uploadedFiles = new List<ImageFile>();
            List<ImageFile> freshUploads = new List<ImageFile>();
            try
            {
                this.fileList.Focus();
                this.fileList.SelectedIndices.Clear();
                // Placeholder-to-real set ids are only kept for one run.
                this.newSetDictionary.Clear();
                List<ListViewItem> itemsToUpload = new List<ListViewItem>();
                // The checked items are copied first, because the loop below changes selection and
                // checkbox state. A cancel during this pass uploads only the items collected so
                // far.
                for (int p = 0; p < this.fileList.Items.Count; p++)
                {
                    if (this.fileList.Items[p].Checked)
                    {
                        itemsToUpload.Add(this.fileList.Items[p]);
                    }
                    if (progress.CancelCurrentOperation)
                    {
                        // exit from for
                        break;
                    }
                }
                // Go through the selection list
                for (int i = 0; i < itemsToUpload.Count; i++)
                {
                    Application.DoEvents();
                    // Only this photo is selected, so the Sets and Groups lists show its own
                    // picks when UploadPhoto adds their words to its tags.
                    this.fileList.SelectedIndices.Clear();
                    itemsToUpload[i].Selected = true;
                    ListViewItem item = this.fileList.Items[itemsToUpload[i].Index];
                    if (item.Tag == null)
                    {
                        LogError(String.Format("The tag of a listview item #{0} is null.", i), item);
                        continue;
                    }
                    else
                        if (!(item.Tag is ImageFile))
                        {
                            LogError(String.Format("The tag of a listview item #{0} is not imagefile.", i), item);
                            continue;
                        }
                    ImageFile f = (ImageFile)item.Tag;
                    String msg = String.Format("Uploading {0}", f.fileName);
                    // Progress shows the zero-based position i out of the total.
                    this.progress.Update(msg, i, itemsToUpload.Count);
                    this.LogStatus(msg, f);
                    Application.DoEvents();
                    if (this.progress.CancelCurrentOperation)
                    {
                        // exit from for
                        break;
                    }
                    // Do the upload here
                    if (UploadPhoto(f, out uploadStatus))
                    {
                        // If everything went well, we could uncheck it 
                        // to avoid uploading again
                        f.Selected = false;
                        uploadedFiles.Add(f);
                        // Updated photos are counted as uploaded but not as fresh, so their
                        // description, comment, sets and groups are not sent again.
                        if (uploadStatus == UploadStatus.Upload)
                        {
                            freshUploads.Add(f);
                        }
                    }
                    itemsToUpload[i].Selected = true;
                }
                // Do all the other actions later
                itemsToUpload.Clear();
                // Failed photos keep Selected true and stay checked, ready for another attempt.
                foreach (ImageFile f in uploadedFiles)
                {
                    // Batch actions run for each file that was freshly uploaded, not updated.
                    if (freshUploads.Contains(f))
                    {
                        this.BatchPhotoActions(f);
                    }
                    if (f.Tag is ListViewItem)
                    {
                        (f.Tag as ListViewItem).Checked = f.Selected;
                    }
                }
            }
            finally
            {
                progress.Stop();
            }
            // All Uploads successful
            return true;
        }

        /// <summary>
        /// Depth-first walk. An unchecked node cuts off its whole subtree. Nodes tagged with a
        /// string are groups, and each id is recorded once, for example "g1,g2," for two checked
        /// children.
        /// </summary>
        private void visitChildNodes(TreeNode node)
        {
            if (!node.Checked)
                return;
            if (node.Tag != null)
            {
                if (node.Tag is string)
                {
                    String groupid = node.Tag as string;
                    if (!this.SendToGroups.Contains(groupid))
                    {
                        this.SendToGroups.Add(groupid);
                        this.GroupIDsString.Append(groupid);
                        this.GroupIDsString.Append(',');
                        Console.WriteLine("Send to -> {0}", groupid);
                    }
                }
            }
            for (int j = 0; j < node.Nodes.Count; j++)
            {
                visitChildNodes(node.Nodes[j]);
            }
        }

        /// <summary>
        /// Resets both collections, then walks only under checked top-level nodes. The top-level
        /// nodes themselves are never treated as groups.
        /// </summary>
        private void TraverseTree(TreeView tview)
        {
            this.SendToGroups.Clear();
            this.GroupIDsString = new StringBuilder();
            TreeNode node = new TreeNode();
            for (int i = 0; i < tview.Nodes.Count; i++)
            {
                node = tview.Nodes[i];
                if (node.Checked)
                    for (int j = 0; j < node.Nodes.Count; j++)
                    {
                        visitChildNodes(node.Nodes[j]);
                    }
            }
        }

        private void PrepareSendToGroups()
        {
            // Fills SendToGroups and GroupIDsString from the checked tree.
            TraverseTree(this.tree);

        }

        /// <summary>
        /// Upload button handler. The form is disabled for the whole operation and re-enabled in
        /// finally. When not OnLine, the click runs the login flow instead.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            this.DisableMainForm();
            try
            {
                if (this.FlickrStatus == FlickrState.OnLine)
                {
                    // Prepare a list of group IDs to 
                    // be processed after uploading

                    this.ErrorCount = 0;
                    // Opens the log panel so upload messages are visible.
                    this.fileListContainer.Panel2Collapsed = false;
                    try
                    {
                        this.PrepareSendToGroups();
                        // Do the Upload
                        this.UploadPhotos();
                    }
                    finally
                    {
                        this.fileListContainer.Panel2Collapsed = false;
                    }
                }
                else
                {
                    // This will try to Log in 
                    // if we are NoAuth or any other error
                    // state
                    this.TryToGetIn();
                }
            }
            finally
            {
                this.EnableMainForm();
            }
        }

        private void fileName_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Shows a badge by the cursor. A file drop from outside shows "Add N" with every effect
        /// allowed. An internal drag of selected items, whose data format is the ListView's
        /// selected-items collection passed by fileList_ItemDrag, gets Move. Any other data keeps
        /// the default effect, which refuses the drop.
        /// </summary>
        private void fileList_DragEnter(object sender, DragEventArgs e)
        {
            this.lblSelCount.Text = String.Format(" {0} - Drag on a item to rearrange.",
                this.fileList.SelectedIndices.Count.ToString());
            this.lblSelCount.Visible = true;
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                e.Effect = DragDropEffects.All;
                String[] fileList = ((String[])e.Data.GetData(DataFormats.FileDrop));
                this.lblSelCount.Text = String.Format(" Add {0} ", fileList.Length);
            }
            for (int i = 0, l = e.Data.GetFormats().Length - 1; i <= l; i++)
            {
                if (e.Data.GetFormats()[i].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }


        }

        /// <summary>
        /// Copies editor values into f. c names the control that changed, and only its field is
        /// written; null copies every field. Example: c == cbSee at index 3 stores WhoCanSee "3"
        /// and leaves everything else alone. Combo choices are stored as index strings that
        /// UploadPhoto and FillGUIFromFileInfo read back.
        /// </summary>
        public void FillFileInfoFromGUI(ImageFile f, Control c)
        {
            bool all = (c == null);
            if (all || c == edtTitle)
            {
                f.Title = edtTitle.Text;
            }
            if (all || c == edtDescr)
            {
                f.Description = edtDescr.Text;
            }
            if (all || c == edtTags)
            {
                f.Tags = edtTags.Text;
            }
            if (all || c == cbHide)
            {
                f.HideFromPublic = cbHide.SelectedIndex.ToString();
            }
            if (all || c == cbContentType)
            {
                f.ContentType = cbContentType.SelectedIndex.ToString();
            }
            if (all || c == cbSee)
            {
                f.WhoCanSee = cbSee.SelectedIndex.ToString();
            }
            if (all || c == cbSafety)
            {
                f.SafetyLevel = cbSafety.SelectedIndex.ToString();
            }
            if (all || c == lsSets)
            {
                f.Sets = GetSetsAsString();
            }
            if (all || c == lsGroups)
            {
                f.GroupIDs = GetGroupIDsAsString();
            }
            // A generic watermark from the settings replaces the per-photo text.
            if (all || c == watermarkControl)
            {
                if (this.PersistentSettings.GenericWatermark)
                {
                    f.Watermark = this.PersistentSettings.WatermarkText;
                }
                else
                {
                    f.Watermark = edtWatermark.Text;
                }
            }
            // Transform and ExtensionFile are only reset on a full copy.
            if (all)
            {
                f.Transform = "ToDo";
                f.ExtensionFile = "";
            }
            if (all || c == edt1stComment)
            {
                f.FirstComment = edt1stComment.Text;
            }
        }

        /// <summary>
        /// Selected group ids, each followed by a comma ("a,b,"). An empty selection gives "".
        /// Readers split on commas and skip the empty last piece.
        /// </summary>
        private string GetGroupIDsAsString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (SelectorItem item in lsGroups.Selection.Items)
            {
                if (item.obj is OfflineGroup)
                {
                    builder.Append((item.obj as OfflineGroup).GroupId);
                    builder.Append(",");
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Loads f into the editor. Each combo value is parsed back to an index; an empty or
        /// non-numeric string, or an index outside the list, falls back to 0, the default entry.
        /// Set and group selections are restored, the watermark follows the generic setting, and
        /// the EXIF tab shows the file's data.
        /// </summary>
        public void FillGUIFromFileInfo(ImageFile f)
        {
            edtTitle.Text = f.Title;
            edtDescr.Text = f.Description;
            edtTags.Text = f.Tags;
            try
            {
                cbHide.SelectedIndex = Convert.ToInt16(f.HideFromPublic);
            }
            catch
            {
                cbHide.SelectedIndex = 0;
            }
            try
            {
                cbContentType.SelectedIndex = Convert.ToInt16(f.ContentType);
            }
            catch
            {
                cbContentType.SelectedIndex = 0;
            }
            try
            {
                cbSee.SelectedIndex = Convert.ToInt16(f.WhoCanSee);
            }
            catch
            {
                cbSee.SelectedIndex = 0;
            }
            try
            {
                cbSafety.SelectedIndex = Convert.ToInt16(f.SafetyLevel);
            }
            catch
            {
                cbSafety.SelectedIndex = 0;
            }
            try
            {
                SetSetsFromString(f.Sets);
            }
            catch
            {
            }
            try
            {
                SetGroupIDsFromString(f.GroupIDs);
            }
            catch
            {
            }
            // A generic watermark shows the global text and locks the field, since per-photo text
            // would be replaced anyway.
            if (this.PersistentSettings.GenericWatermark)
            {
                edtWatermark.Text = this.PersistentSettings.WatermarkText;
                edtWatermark.Enabled = false;
            }
            else
            {
                edtWatermark.Enabled = true;
                edtWatermark.Text = f.Watermark;
            }
            try
            {
                SetTransformFromString(f.Transform);
            }
            catch
            {
            }
            try
            {
                SetExtensionFile(f.ExtensionFile);
            }
            catch
            {
            }
            edt1stComment.Text = f.FirstComment;
            exifViewer1.exif = f.EXIF;
            exifViewer1.IsEditable = f.EXIFEditable;
        }

        /// <summary>
        /// Replaces the groups selection with the groups whose ids are in the comma list. Entries
        /// not found in the selector are ignored.
        /// </summary>
        private void SetGroupIDsFromString(string groupIDs)
        {
            List<string> l = new List<string>();
            String[] p = groupIDs.Split(new char[] { ',' });
            l.AddRange(p);
            this.lsGroups.UnselectAll();
            for (int i = 0; i < lsGroups.Source.Items.Count; i++)
            {
                SelectorItem item = lsGroups.Source.Items[i] as SelectorItem;
                String x = (item.obj as OfflineGroup).GroupId;
                if (l.Contains(x))
                {
                    this.lsGroups.SelectByIndex(i);
                }
            }
        }

        /// <summary>
        /// Checks only top-level tree nodes whose string Tag is one of the listed ids; all others
        /// are unchecked.
        /// </summary>
        private void SelectGroupsByIDStrings(string p)
        {
            List<string> l = new List<string>();
            l.AddRange(p.Split(new char[] { ',' }));
            foreach (TreeNode n in tree.Nodes)
            {
                n.Checked = false;
                if (n.Tag is string && l.Contains(n.Tag as string))
                {
                    n.Checked = true;
                }
            }
        }

        private void SetExtensionFile(string p)
        {
        }

        private void SetTransformFromString(string p)
        {
        }

        /// <summary>
        /// Selected set ids, each followed by a comma. Placeholder "{guid}" ids are included and
        /// are mapped to real ids during upload.
        /// </summary>
        public string GetSetsAsString()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < lsSets.Selection.Items.Count; i++)
            {
                SelectorItem item = lsSets.Selection.Items[i] as SelectorItem;
                if (item.obj is Photoset)
                {
                    builder.Append((item.obj as Photoset).PhotosetId);
                    builder.Append(",");
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Reselects each set whose id appears in the comma list. Items that are not Photosets are
        /// skipped.
        /// </summary>
        public void SetSetsFromString(string sets)
        {
            List<string> l = new List<string>();
            String[] p = sets.Split(new char[] { ',' });
            l.AddRange(p);
            this.lsSets.UnselectAll();
            for (int i = 0; i < lsSets.Source.Items.Count; i++)
            {
                SelectorItem item = lsSets.Source.Items[i] as SelectorItem;
                if (item.obj is FlickrNet.Photoset)
                {
                    String x = (item.obj as FlickrNet.Photoset).PhotosetId;
                    if (l.Contains(x))
                    {
                        this.lsSets.SelectByIndex(i);
                    }
                }
            }
        }

        /// <summary>
        /// Splits on space, newline, NUL, tab, carriage return, form feed and vertical tab, and
        /// joins the words with one space after each. Example: "a\t\tb\n" gives "a b " with a
        /// trailing space; blank input gives "".
        /// </summary>
        public static String RemoveWhitespace(String inputString)
        {
            StringBuilder text = new StringBuilder();
            string[] words = inputString.Split(
                new char[] { ' ', '\n', (char)0, '\t', (char)13, (char)12, (char)11 },
                StringSplitOptions.RemoveEmptyEntries);
            foreach (string word in words)
            {
                if (word.Length > 0)
                {
                    text.AppendFormat("{0} ", word);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Turns a file name into tag words by replacing every character outside A-Z, a-z and 0-9
        /// with a space. Example: "my_trip-01" gives "my trip 01 ". A null image gives "".
        /// </summary>
        private string GetTagsFromImage(ImageFile img)
        {
            if (img == null)
                return "";
            String fileName = img.fileName;
            StringBuilder sb = new StringBuilder();
            Regex r = new Regex("[^a-zA-Z0-9]");
            foreach (char c in fileName)
            {
                string s = c.ToString();
                if (!r.IsMatch(s))
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append(" ");
                }
            }
            return RemoveWhitespace(sb.ToString());
        }

        /// <summary>
        /// Keeps the first occurrence of each string, in its original order. The comparison is
        /// case-sensitive, so "Sea" and "sea" both stay.
        /// </summary>
        private static List<string> removeDuplicates(List<string> inputList)
        {
            Dictionary<string, int> uniqueStore = new Dictionary<string, int>();
            // store lookup
            List<string> finalList = new List<string>();

            foreach (string currValue in inputList)
            {
                if (!uniqueStore.ContainsKey(currValue))
                {
                    uniqueStore.Add(currValue, 0);
                    finalList.Add(currValue);
                }
            }
            return finalList;
        }

        /// <summary>
        /// Removes repeated tags from a space-separated list. Example: "a b a" gives "a b".
        /// Splitting on single spaces keeps the first empty piece from a double space, so such a
        /// gap survives once.
        /// </summary>
        private String CleanOutDuplicates(String imgTags)
        {
            List<String> tags = new List<string>(imgTags.Split(new char[] { ' ' }));
            List<String> cleanTags = removeDuplicates(tags);
            StringBuilder sb = new StringBuilder();
            foreach (String tg in cleanTags)
            {
                sb.Append(tg);
                sb.Append(' ');
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Adds one file to fileList and the thumbnail list through ImageFiles. It then appends
        /// file-name and EXIF words to its tags as the settings ask, and removes repeats. It
        /// returns null and logs when the file cannot be loaded.
        /// </summary>
        private ListViewItem LoadImageFromFile(string file)
        {                                                                                                           
            if (this.files == null)
            {
                return null;
            }
            ImageFile image;
            ListViewItem l = this.files.AddListViewItem(
                    file
                    , fileList
                    , photoThumbs
                    , true
                    , string.Empty
                    , out image);
            if (image == null)
            {
                this.LogError(String.Format("Cannot load photo {0}", file), null);
                return null;
            }

            if (this.PersistentSettings.AddFileNameToTags)
            {
                image.Tags += this.GetTagsFromImage(image);
            }
            if (this.PersistentSettings.AddEXIFToTags)
            {
                image.Tags += RemoveWhitespace(image.AppendEXIFTags());
            }
            image.Tags = this.CleanOutDuplicates(image.Tags);
            return l;
        }


        /// <summary>
        /// Loads each file in turn, then selects the last one so its details appear. If that last
        /// file failed, the selection is left as it was, even if earlier files loaded.
        /// </summary>
        public void AddFilesFromArray(string[] fileNames)
        {
            ListViewItem lastOne = null;
            foreach (string file in fileNames)
            {
                lastOne = LoadImageFromFile(file);
            }
            if (lastOne != null)
            {
                this.fileList.SelectedIndices.Clear();
                // Selecting raises SelectedIndexChanged, which fills the editor and starts the
                // preview.
                lastOne.Selected = true;
            }
            AreThereImagesInTheList();

        }

        /// <summary>
        /// Snapshots a control into a bitmap shown by pic. fileListShadow fills the same area as
        /// fileList, so hiding the list during bulk changes shows the frozen picture instead of
        /// flicker. The caller disposes the bitmap and clears pic.Image.
        /// </summary>
        public Bitmap CacheControl(Control control, PictureBox pic)
        {
            Graphics graphics = control.CreateGraphics();
            Bitmap surfaceBitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(surfaceBitmap, new Rectangle(0, 0, control.Width, control.Height));
            pic.Image = surfaceBitmap;
            return surfaceBitmap;
        }

        /// <summary>
        /// Handles two kinds of drop. Files from outside are added. Selected items dragged inside
        /// the list are moved to the item under the cursor, and dropping on empty space or onto one
        /// of the selected items does nothing.
        /// </summary>
        private void fileList_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Add files to the list
                IDataObject data = e.Data;
                String[] droppedFiles = (String[])data.GetData(DataFormats.FileDrop);
                if (droppedFiles != null)
                {
                    // Dropped files are added first. If the drop also carries a selection, the
                    // rearrange below runs too.
                    lblSelCount.Text = droppedFiles.Length.ToString();
                    this.AddFilesFromArray(droppedFiles);
                }

                // Rearrange
                if (fileList.SelectedItems.Count == 0)
                {
                    return;
                }
                Point cp = fileList.PointToClient(new Point(e.X, e.Y));
                ListViewItem dragToItem = fileList.GetItemAt(cp.X, cp.Y);
                if (dragToItem == null)
                {
                    return;
                }
                if (fileList.SelectedIndices.Contains(dragToItem.Index))
                {
                    return;
                }
                // The live list is hidden behind a snapshot while items are inserted and removed,
                // then shown again in finally.
                Bitmap temp = this.CacheControl(this.fileList, this.fileListShadow);
                // Remove selected rows
                fileList.Visible = false;
                fileList.Alignment = ListViewAlignment.Default;
                try
                {


                    int dropIndex = dragToItem.Index;
                    ListViewItem[] sel = new ListViewItem[fileList.SelectedItems.Count];
                    for (int i = 0; i <= fileList.SelectedItems.Count - 1; i++)
                    {
                        sel[i] = fileList.SelectedItems[i];
                    }
                    // Each item is cloned in at the target and the original removed. Example with
                    // A,B,C,D: moving A onto C inserts at 3 and removes A, giving B,C,A,D. Moving
                    // D onto B inserts at 1, giving A,D,B,C. Later items of a multi-selection that
                    // lie after the target go to dropIndex+i.
                    for (int i = 0; i < sel.GetLength(0); i++)
                    {
                        ListViewItem dragItem = sel[i];
                        int itemIndex = dropIndex;
                        if (itemIndex == dragItem.Index)
                        {
                            return;
                        }
                        if (dragItem.Index < itemIndex)
                            itemIndex++;
                        else
                            itemIndex = dropIndex + i;

                        ListViewItem insertItem = (ListViewItem)dragItem.Clone();
                        ImageFile img = dragItem.Tag as ImageFile;

                        int newIndex = itemIndex;
                        // Only the ListView is reordered; files.images keeps its order. That index
                        // is used here only to work out dragPosition.
                        int crtFileIndex = this.files.images.IndexOf(img);
                        // Insert copy
                        fileList.Items.Insert(itemIndex, insertItem);
                        // Remove original
                        fileList.Items.Remove(dragItem);
                        if (newIndex < 0)
                            newIndex = 0;
                        if (newIndex >= this.files.images.Count)
                            newIndex = this.files.images.Count - 1;
                        if (crtFileIndex > newIndex)
                            dragPosition = "after";
                        else
                            if (crtFileIndex < newIndex)
                                dragPosition = "before";
                    }
                }
                finally
                {
                    fileList.Alignment = ListViewAlignment.Top;
                    fileList.Visible = true;
                    this.fileListShadow.Image = null;
                    temp.Dispose();

                }
            }
            finally // because of the return constructs
            {
                lblSelCount.Visible = false;
            }
        }
        /// <summary>
        /// Updates each selected photo's stored transform and turns its thumbnail. Flips toggle
        /// with XOR, and the angle is kept modulo 360 with its sign. Example: 270+90 gives 0, while
        /// 0-90 gives -90, so angles run from -359 to 359.
        /// </summary>
        void TransformSelection(int delta, bool FlipX, bool FlipY)
        {
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                ImageFile x = item.Tag as ImageFile;
                x.FlipX ^= FlipX;
                x.FlipY ^= FlipY;
                int newAngle = (x.angle + delta) % 360;
                x.angle = newAngle;
                // A photo that could not be read has no thumbnail to turn.
                if (x.index < 0)
                {
                    continue;
                }
                System.Drawing.Image t = this.photoThumbs.Images[x.index];
                // Only this click's turn and flip are applied to the thumbnail, because it already
                // shows earlier ones. The upload applies the full angle and flips to the original file.
                ImageUtilities.RotateFromAngle(t, delta, FlipX, FlipY);
                this.photoThumbs.Images[x.index] = t;
                fileList.Invalidate(item.Bounds);
            }
        }

        /// <summary>
        /// Writes one control's value, or every value when c is null, into every selected photo.
        /// Editing with several photos selected therefore changes all of them.
        /// </summary>
        private void CommitEdits(Control c)
        {
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                ImageFile f = item.Tag as ImageFile;
                this.FillFileInfoFromGUI(f, c);
            }
        }

        /// <summary>
        /// With hideOnNoneSelected false, the panels are disabled rather than collapsed. The rotate
        /// buttons on the preview toolbar follow the same state.
        /// </summary>
        void ShowFileEditGUI(bool doShow)
        {
            if (hideOnNoneSelected)
            {
                TopSplitContainer.Panel2Collapsed = !doShow;
                descriptionContainer.Panel2Collapsed = !doShow;
            }
            else
            {
                this.TopSplitContainer.Panel2.Enabled = doShow;
                this.descriptionContainer.Panel2.Enabled = doShow;
            }
            this.btnRotateLeft.Enabled = doShow;
            this.btnRotateRight.Enabled = doShow;
        }

        /// <summary>
        /// The first selected item drives the editor and the preview. An empty selection only
        /// disables the panels, and the fields and CurrentImageFile keep their last values. Errors
        /// are logged.
        /// </summary>
        private void UpdatePreview()
        {
            ShowFileEditGUI(fileList.SelectedIndices.Count > 0);
            if (fileList.SelectedIndices.Count > 0)
            {
                try
                {
                    ListViewItem item = fileList.Items[fileList.SelectedIndices[0]];
                    ImageFile file = item.Tag as ImageFile;
                    this.CurrentImageFile = file;
                    this.FillGUIFromFileInfo(file);

                    this.StarLoadImage(file);
                }
                catch (Exception ex)
                {
                    this.LogError(ex.Message,  null);
                }
            }
            this.AreThereImagesInTheList();
        }

        private void fileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblSelCount.Visible = false;
            UpdatePreview();
        }

        /// <summary>
        /// CancelAsync only sets a cancellation flag. If the worker is still busy, RunWorkerAsync
        /// throws, and UpdatePreview's catch logs it.
        /// </summary>
        private void StarLoadImage(ImageFile img)
        {
            this.imgLoader.CancelAsync();
            this.imgLoader.RunWorkerAsync(img);
        }

        private void preview_MouseEnter(object sender, EventArgs e)
        {
        }

        private void preview_MouseLeave(object sender, EventArgs e)
        {
        }


        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Shows the wait cursor for timeInSec seconds while messages are pumped; 8 waits 8000 ms.
        /// </summary>
        private void PauseALittle(int timeInSec)
        {
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Delay(timeInSec * 1000);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Acts on the current state. OffLine and Other retry LogIn. NoAuth shows the authorization
        /// panel and calls AskAuth. OnLine opens the user's photo page. The finally restores the
        /// cursor and the edit panel state.
        /// </summary>
        private void TryToGetIn()
        {
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                switch (this.FlickrStatus)
                {
                    case FlickrState.OffLine:
                        this.statusBarLabel.Text = "Off-Line";
                        this.LogIn();
                        break;
                    case FlickrState.NoAuth:
                        this.DispalyAuthUI(true);
                        this.btnHereWeGo.Enabled = false;
                        try
                        {
                            // Waits 8 seconds with the auth panel showing before AskAuth is
                            // called.
                            this.PauseALittle(8);
                            // On "OK" the state stays NoAuth. The user then presses the panel's
                            // button, and button7_Click fetches the token and logs in.
                            this.LastLoginAttemptStatus = this.flickr.AskAuth();
                            if (this.LastLoginAttemptStatus != "OK")
                            {
                                this.FlickrStatus = FlickrState.Other;
                            }
                        }
                        finally
                        {
                            this.btnHereWeGo.Enabled = true;
                        }
                        break;
                    case FlickrState.OnLine:
                        if (flickr.CurrentUser != null)
                        {
                            this.lblStatus.LinkVisited = true;
                            Process.Start(flickr.CurrentUser.PhotosUrl);
                        }
                        break;
                    case FlickrState.Other:
                        this.LogIn();
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ShowFileEditGUI(fileList.SelectedIndices.Count > 0);
            }
        }

        private void Photos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TryToGetIn();
        }


        /// <summary>
        /// The panel is sized to TopSplitContainer's bounds and brought to the front, so it covers
        /// the whole editing area until it is hidden.
        /// </summary>
        public void DispalyAuthUI(bool AuthUIVisible)
        {
            if (AuthUIVisible)
            {
                this.pnlAuth.Bounds = this.TopSplitContainer.Bounds;
                this.pnlAuth.BringToFront();
                this.pnlAuth.Visible = true;
            }
            else
            {
                this.pnlAuth.Visible = false;
                this.pnlAuth.SendToBack();
            }
        }

        /// <summary>
        /// Saves window placement, user, shared secret and token into the settings, then writes the
        /// group cache, the pack tree and the settings file. An exception skips the rest of that
        /// block but is logged. The file list is saved separately, so it is written even then.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.fileList.Focus();
            try
            {
                // FileMode.Create empties an existing settings file as soon as it is opened.
                FileStream FileStreamOut = new FileStream(SettingsFileName, FileMode.Create);

                this.PersistentSettings.Top = this.Top;
                this.PersistentSettings.Left = this.Left;
                this.PersistentSettings.Height = this.Height;
                this.PersistentSettings.Width = this.Width;
                this.PersistentSettings.WindowState = this.WindowState;
                // User details are only stored when someone is logged in, so the previous values
                // stay otherwise.
                if (this.flickr != null)
                {
                    if (this.flickr.CurrentUser != null)
                    {
                        this.PersistentSettings.UserID = this.flickr.CurrentUser.UserId;
                        this.PersistentSettings.UserName = this.flickr.CurrentUser.UserName;
                    }
                    this.PersistentSettings.SharedSecret = this.flickr.SharedSecret;
                    this.PersistentSettings.AuthToken = this.flickr.AuthToken;
                }
                // Save other stuff here
                if (this.groupPacks != null)
                {
                    groupPacks.Save(Path.ChangeExtension(SettingsFileName, ".ini"));
                }
                TreePersistence.saveTree(this.tree,
                    Path.ChangeExtension(SettingsFileName, ".packs"));
                SoapFormatter s = new SoapFormatter();
                s.Serialize(FileStreamOut, this.PersistentSettings);
                FileStreamOut.Close();
            }
            catch (Exception ex)
            {
                LogError(ex.Message, null);
                // don't care
            }
            try
            {
                // Ending save the files
                this.SaveFileList();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The auth panel's button. It fetches the token after the user has approved access in the
        /// browser, then logs in. It hides the panel only when LogIn succeeds, and any failure
        /// returns the state to NoAuth.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                this.statusBarLabel.Text = "Checking Access Rights...";
                this.LastLoginAttemptStatus = this.flickr.RetrieveAuthToken();
                if (this.LastLoginAttemptStatus == "OK")
                {
                    if (this.LogIn())
                    {
                        this.DispalyAuthUI(false);
                        this.FlickrStatus = FlickrState.OnLine;
                    }
                }
                else
                {
                    this.FlickrStatus = FlickrState.NoAuth;
                }
            }
            catch (Exception ex)
            {
                this.FlickrStatus = FlickrState.NoAuth;
                this.LastLoginAttemptStatus = ex.Message;
            }

        }

        /// <summary>
        /// Owner-draw for group rows. A selected row is solid maroon with a focus rectangle, other
        /// rows get an orange-to-maroon horizontal gradient. Text is drawn in every view except
        /// Details.
        /// </summary>
        private void groups_DrawItem_1(object sender, DrawListViewItemEventArgs e)
        {
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                // Draw the background and focus rectangle for a selected item.
                e.Graphics.FillRectangle(Brushes.Maroon, e.Bounds);
                e.DrawFocusRectangle();
            }
            else
            {
                // Draw the background for an unselected item.
                using (LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, Color.Orange,
                    Color.Maroon, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }

            // Draw the item text for views other than the Details view.
            if (groupsListView1.View != View.Details)
                e.DrawText();
        }

        /// <summary>
        /// Copies in 32 KB chunks until Read returns 0 (end of stream). Nothing is flushed or
        /// closed here.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[32768];
            while (true)
            {
                int read = input.Read(buffer, 0, buffer.Length);
                if (read <= 0)
                    return;
                output.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Downloads a group's icon, with a 4-second timeout for the response and 20 seconds for
        /// reading. It saves the icon to the settings folder as &lt;groupid&gt;.jpg if not already
        /// there, and returns null after logging on any failure.
        /// </summary>
        private Image GetImageFromURI(OfflineGroup g)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(g.GroupIconUrl);
            try
            {
                request.Timeout = 4000;
                request.ReadWriteTimeout = 20000;
                // The icon is copied out so that the response can be closed at once.
                MemoryStream responseStream = new MemoryStream();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    CopyStream(response.GetResponseStream(), responseStream);
                }
                responseStream.Position = 0;
                Image currentImage = Image.FromStream(responseStream);
                String cacheFile = Global.SettingsFolder + g.GroupId + ".jpg";
                if (!File.Exists(cacheFile))
                {
                    currentImage.Save(cacheFile);
                }
                return currentImage;
            }
            catch (Exception ex)
            {
                LogError(ex.Message,  null);
            }
            return null;
        }

        /// <summary>
        /// Signature used to run UpdateImageIndex again on the UI thread.
        /// </summary>
        delegate void UpdateImageIndexCallback(OfflineGroup g, int imageindex);

        /// <summary>
        /// Puts one group's icon into groupIcons and points its row at it. The cached file is
        /// preferred over a download. A missing icon adds the offline picture instead, so icon
        /// positions stay in step with the groups. Icon n belongs to row n-1, because image 0 is
        /// the placeholder.
        /// </summary>
        private void UpdateImageIndex(OfflineGroup g, int imageindex)
        {
            if (this.InvokeRequired)
            {
                // Called from another thread, it sends itself to the UI thread and returns,
                // because image lists and list views must be touched on their own thread.
                UpdateImageIndexCallback xyz = new UpdateImageIndexCallback(UpdateImageIndex);
                this.Invoke(xyz, new object[] { g, imageindex });
                return;
            }
            try
            {
                Image crtImage;
                String cacheFile = Global.SettingsFolder + g.GroupId + ".jpg";
                if (File.Exists(cacheFile))
                {
                    crtImage = Image.FromFile(cacheFile);
                }
                else
                {
                    crtImage = this.GetImageFromURI(g);
                }
                if (crtImage != null)
                {
                    this.groupIcons.Images.Add(crtImage);
                }
                else
                {
                    this.groupIcons.Images.Add(this.offlineBuddy.Image);
                }
                try
                {
                    // Example: the third group gets index 3, which points row 2 at the third added
                    // icon. If that fails, the row falls back to the placeholder.
                    this.groupsListView1.Items[imageindex - 1].ImageIndex = imageindex;
                }
                catch
                {
                    this.groupsListView1.Items[imageindex - 1].ImageIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message,  null);
            }

        }

        /// <summary>
        /// The whole loop is marshalled onto the UI thread, so the worker thread only waits.
        /// DoEvents keeps the window painting and lets the progress form's Cancel stop the loop.
        /// Numbering starts at 1 because image 0 is the placeholder.
        /// </summary>
        private void updateGroupIcons_DoWork(object sender, DoWorkEventArgs e)
        {
            bool ForceUpdate = (bool)e.Argument;
            int index = 1;
            this.Invoke((MethodInvoker)delegate()
            {
                this.progress.Start(this, "Downloading Group Icons");
                Application.DoEvents();
                try
                {
                    foreach (OfflineGroup g in this.groupPacks.allOfflineGroups)
                    {
                        this.UpdateImageIndex(g, index);
                        this.progress.Update("null", index, this.groupPacks.allOfflineGroups.Count);
                        Application.DoEvents();
                        if (this.progress.CancelCurrentOperation)
                        {
                            // exit from for
                            break;
                        }
                        index++;
                    }
                }
                catch
                {
                }
            });

            // The flag is passed on to RunWorkerCompleted through Result.
            e.Result = ForceUpdate;
        }

        private void updateGroupIcons_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void groupsListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Restores every row saved by FillListView.
        /// </summary>
        private void ShowAll()
        {
            this.groupsListView1.Items.Clear();
            foreach (ListViewItem l in this.listViewCache)
            {
                this.groupsListView1.Items.Add(l);
            }
        }

        /// <summary>
        /// Shows only the pack's groups, using new rows from AddListItemFromGroup. A null pack
        /// shows everything.
        /// </summary>
        private void FilterByGroup(GroupPack gp)
        {
            if (gp == null)
            {
                ShowAll();
                return;
            }
            this.groupsListView1.Items.Clear();
            foreach (string id in gp.GroupIDs)
            {
                OfflineGroup og = this.groupPacks.GetGroupByID(id);
                this.AddListItemFromGroup(og);
            }
        }

        /// <summary>
        /// Rebuilds the "Member of" submenu every time the menu opens, with one entry per pack
        /// name.
        /// </summary>
        private void groupsMenu_Opening(object sender, CancelEventArgs e)
        {
            packsMenuItem.DropDownItems.Clear();
            foreach(GroupPack p in this.groupPacks.items)
            {
                packsMenuItem.DropDownItems.Add(p.Name);
            }
        }

        /// <summary>
        /// Any mouse press starts a drag of the selected rows as a ListOfGroups. Each row's index
        /// is used to look up its group in allOfflineGroups, so rows must be in FillListView order.
        /// og.tag is refreshed so the drop handlers can find the row.
        /// </summary>
        private void groupsListView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Collect the selected groups and start dragging them.
            ListOfGroups gl = new ListOfGroups();
            foreach (ListViewItem l in this.groupsListView1.SelectedItems)
            {
                gl.Add(this.groupPacks.allOfflineGroups[l.Index]);
                this.groupPacks.allOfflineGroups[l.Index].tag = l;
            }
            // Drag the groups.
            this.groupsListView1.DoDragDrop(
                gl,
                DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);

        }

        /// <summary>
        /// Only a ListOfGroups can be dropped. Over a node the effect is Link (add to that pack);
        /// over empty space it is Copy (CreateGroupPack makes a new pack).
        /// </summary>
        private void tree_DragOver(object sender, DragEventArgs e)
        {
            // Only lists of groups can be dropped on the tree.
            e.Effect = DragDropEffects.None;
            if (e.Data.GetData(typeof(ListOfGroups)) != null)
            {
                Point dropPoint = new Point(e.X, e.Y);
                // Convert drop location to client coordinates.
                dropPoint = this.tree.PointToClient(dropPoint);
                TreeNode n = this.tree.GetNodeAt(dropPoint);
                // See if the mouse is over a tree node. 
                if (n == null)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                // The cursor is hovering over a node; display the Link effect
                // cursor.
                e.Effect = DragDropEffects.Link;
            }
        }

        private void tree_DragEnter(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Adds the dropped groups to the pack under the cursor, or to a new top-level pack when
        /// dropped on empty space.
        /// </summary>
        private void tree_DragDrop(object sender, DragEventArgs e)
        {
            // We received a drop! Start by determining where
            // the drop occurred.
            Point pos = new Point(e.X, e.Y);
            // Convert from screen to tree client coordinates.
            pos = this.tree.PointToClient(pos);
            TreeNode n = this.tree.GetNodeAt(pos);
            ListOfGroups gl = e.Data.GetData(typeof(ListOfGroups)) as ListOfGroups;
            this.CreateGroupPack(n, gl);
            // A drop on empty space makes a new top-level pack inside CreateGroupPack.
            if (n != null)
            {
                n.Expand();
            }

        }

        /// <summary>
        /// Accepts only group drags, for rearranging rows.
        /// </summary>
        private void groupsListView1_DragOver(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(ListOfGroups)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the first dragged group's row to the row under the cursor: a clone is inserted
        /// there and the original removed. Example: row 4 onto row 1 ends at 1, while row 1 onto
        /// row 4 ends at 3, just before the target.
        /// </summary>
        private void groupsListView1_DragDrop(object sender, DragEventArgs e)
        {
            // This is only for rearranging purposes
            Point pos = new Point(e.X, e.Y);
            pos = this.groupsListView1.PointToClient(pos);
            ListViewItem l = this.groupsListView1.GetItemAt(pos.X, pos.Y);
            // The drag carries a ListOfGroups (groupsListView1_MouseDown); its first group moves.
            OfflineGroup g = (e.Data.GetData(typeof(ListOfGroups)) as ListOfGroups)[0];
            ListViewItem o = g.tag as ListViewItem;
            ListViewItem p = o.Clone() as ListViewItem;
            this.groupsListView1.Items.Insert(l.Index, p);
            this.groupsListView1.Items.Remove(o);
        }

        private void tree_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Delete removes the selected node and everything under it, asking first when it has more
        /// than one child. Selection then moves to the previous sibling, or to the parent when
        /// there is none.
        /// </summary>
        private void tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Remove the tree node!
                TreeNode n = this.tree.SelectedNode;
                if (n != null)
                {
                    if (n.Nodes.Count > 1)
                    {
                        if (MessageBox.Show("You are about deleting more than one pack.\r\nDo you want to proceed?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    TreeNode prev = n.PrevNode;
                    TreeNode par = n.Parent;
                    this.tree.Nodes.Remove(n);
                    if (prev != null)
                    {
                        this.tree.SelectedNode = prev;
                    }
                    else
                    {
                        this.tree.SelectedNode = par;
                    }
                }
                AreThereGroupsInTheTree();
            }
        }

        /// <summary>
        /// Moves the preview control itself between the full-screen form and its panel. Adding a
        /// control to a new parent removes it from the old one, so only the way back removes it
        /// explicitly.
        /// </summary>
        private void FullScreenPreview()
        {
            if (isFullScreen == true)
            {
                fullScreen.Hide();
                fullScreen.Controls.Remove(preview);
                splitContainer1.Panel1.Controls.Add(preview);
                preview.Focus();
                isFullScreen = false;
            }
            else
            {
                fullScreen.Controls.Add(preview);
                fullScreen.MaximizeBox = true;
                fullScreen.Show();
                isFullScreen = true;
            }
        }

        /// <summary>
        /// True while the preview is hosted by the full-screen form.
        /// </summary>
        public bool isFullScreen = false;

        /// <summary>
        /// Renaming is allowed only for nodes with exactly one child. CreateGroupPack finds packs
        /// by node text, so a renamed node maps to the pack with the new name.
        /// </summary>
        private void tree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = true;
            if (e.Node.Nodes.Count == 1)
            {
                e.CancelEdit = false;
            }
        }

        private void tree_Click(object sender, EventArgs e)
        {
            if (tree.SelectedNode == null)
            {
                return;
            }
            // Uses the node's own image as the tree's selected image, so a node keeps its icon
            // when selected.
            this.tree.SelectedImageIndex = this.tree.SelectedNode.ImageIndex;
            if (tree.SelectedNode.Tag == null)
            {
                return;
            }
            String gid = tree.SelectedNode.Tag.ToString();
        }

        /// <summary>
        /// Progress callback from ImageFiles during loading. It shows the file name and its
        /// position out of count.
        /// </summary>
        void BeforeFileLoad(String aFileName, int id, int count)
        {
            if (this.progress == null)
                return;
            this.progress.Update("Reading " + Path.GetFileName(aFileName), id, count);
        }

        /// <summary>
        /// A click toggles full-screen preview.
        /// </summary>
        private void preview_Click(object sender, EventArgs e)
        {
            FullScreenPreview();
        }

        private void groupsListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The selection is copied first, because removing items changes SelectedItems while it is
        /// being enumerated. Each photo is also removed from files.images so it is not saved, then
        /// the preview is cleared and the editor updated.
        /// </summary>
        private void DeleteSelected()
        {
            List<ListViewItem> itemsToDelete = new List<ListViewItem>();
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                itemsToDelete.Add(item);
            }
            foreach (ListViewItem item in itemsToDelete)
            {
                if (item.Tag != null)
                {
                    if (item.Tag is ImageFile)
                    {
                        this.files.images.Remove(item.Tag as ImageFile);
                    }
                }
                item.Remove();
            }
            this.preview.Image = null;
            this.AreThereImagesInTheList();
            fileList.Invalidate();
            this.UpdatePreview();
        }

        /// <summary>
        /// Same as DeleteSelected but for every item, done behind the list snapshot to avoid a
        /// redraw for each removal. UpdatePreview runs after the list is shown again.
        /// </summary>
        private void DeleteAll()
        {
            Bitmap temp = this.CacheControl(this.fileList, this.fileListShadow);
            fileList.Visible = false;
            try
            {
                List<ListViewItem> itemsToDelete = new List<ListViewItem>();
                foreach (ListViewItem item in fileList.Items)
                {
                    itemsToDelete.Add(item);
                }
                foreach (ListViewItem item in itemsToDelete)
                {
                    if (item.Tag != null)
                    {
                        if (item.Tag is ImageFile)
                        {
                            this.files.images.Remove(item.Tag as ImageFile);
                        }
                    }
                    item.Remove();
                }
                this.preview.Image = null;
                this.AreThereImagesInTheList();
                fileList.Invalidate();
            }
            finally
            {
                fileList.Visible = true;
                this.fileListShadow.Image = null;
                temp.Dispose();
            }
            this.UpdatePreview();
        }

        private void fileList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete removes the selected photos from the list, not from disk.
                this.DeleteSelected();
            }
        }

        private void tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {

        }

        /// <summary>
        /// Closes the progress form opened by updateGroupIcons_DoWork.
        /// </summary>
        private void updateGroupIcons_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                this.progress.Stop();
                Application.DoEvents();
            });
        }

        /// <summary>
        /// Moves the count badge with the cursor, offset 10 px right and 20 px down from it. The
        /// screen position is converted to list coordinates.
        /// </summary>
        private void fileList_DragOver(object sender, DragEventArgs e)
        {
            Point cp = fileList.PointToClient(new Point(e.X + 10, e.Y + 20));
            lblSelCount.Location = cp;
            dragLabel1.Visible = false;
        }

        /// <summary>
        /// Hides the badge and shows the drop hint again if the list is still empty.
        /// </summary>
        private void fileList_DragLeave(object sender, EventArgs e)
        {
            this.lblSelCount.Visible = false;
            this.AreThereImagesInTheList();
        }

        private void fileList_ControlAdded(object sender, ControlEventArgs e)
        {

        }

        private void tree_DragLeave(object sender, EventArgs e)
        {
            AreThereGroupsInTheTree();
        }

        private void groupsListView1_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 forces a fresh download of the group list and icons.
            if (e.KeyCode == Keys.F5)
            {
                ReadOnLineGroups(true);
            }
        }

        private bool Need1stComment(ImageFile imgf)
        {
            // Only an empty string means no comment; a null comment counts as needed.
            return ( imgf.FirstComment != string.Empty );
        }

        private bool NeedWatermark(ImageFile imgf)
        {
            // Only an empty string means no watermark.
            return (imgf.Watermark != string.Empty);
        }

        /// <summary>
        /// Draws the watermark text onto img, used for both the preview and the upload so they
        /// match. It needs SuperimposWatermark on and non-empty text, and uses the settings' font
        /// name, position, colour, transparency and shadow. Any error leaves the image unmarked.
        /// </summary>
        private void WaterMarkImage(Image img, ImageFile imgf)
        {
            if (!this.PersistentSettings.SuperimposWatermark)
            {
                return;
            }
            try
            {
                if (this.NeedWatermark(imgf))
                {
                    // Do the watermarking here
                    Graphics g = Graphics.FromImage(img);
                    ImageUtilities.WatermarkText(imgf.Watermark, g
                                                 , PersistentSettings.WatermarkFont.Name, img.Width, img.Height
                                                 , PersistentSettings.HorizontalPosition, PersistentSettings.VerticalPosition
                                                 , PersistentSettings.WatermarkColor
                                                 , PersistentSettings.WatermarkTransparency
                                                 , PersistentSettings.BlackShadow);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The work is sent to the UI thread because it replaces the preview's image. Steps in
        /// order: load the file, turn it by its EXIF orientation, apply the stored angle and flips,
        /// then the watermark. Errors leave the old preview in place.
        /// </summary>
        private void imgLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                try
                {
                    ImageFile img = e.Argument as ImageFile;
                    this.preview.Image = Image.FromFile(img.filePath);
                    ImageUtilities.PreRotateFromExif(this.preview.Image, img);
                    ImageUtilities.RotateFromAngle(this.preview.Image, img.angle, img.FlipX, img.FlipY);
                    this.WaterMarkImage(this.preview.Image, img);
                    this.preview.Invalidate();
                }
                catch
                {
                    // don't care
                }
            });
        }

        private void edtWatermark_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One-shot login at startup. The timer disables itself first, so a tick cannot come again
        /// while DoEvents pumps messages during the login. The marquee style is used because login
        /// has no measurable progress.
        /// </summary>
        private void timerStartUp_Tick(object sender, EventArgs e)
        {
            this.timerStartUp.Enabled = false;
            this.progress.Start(this, "Logging In");
            progress.progressBar1.Style = ProgressBarStyle.Marquee;
            try
            {
                TryToGetIn();
            }
            finally
            {
                progress.progressBar1.Style = ProgressBarStyle.Continuous;
                progress.Stop();
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Login starts 200 ms after the window appears, so the form is visible before the
            // login work begins.
            this.timerStartUp.Enabled = true;
        }

        private void MainForm_StyleChanged(object sender, EventArgs e)
        {

        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {

        }

        private void MainForm_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Owner-draws log lines in black, orange or red by type. Errors and warnings leave an 18
        /// px left margin, normal lines a 1 px inset. Text turns white only when the state is
        /// exactly Selected.
        /// </summary>
        private void logList_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            LogItem l = this.logList.Items[e.Index] as LogItem;
            Brush textColor = new SolidBrush((sender as ListBox).BackColor);
            textColor = new SolidBrush(this.logList.ForeColor);
            switch (l.Type)
            {
                case LogType.Normal:
                    textColor = new SolidBrush(Color.Black);
                    break;
                case LogType.Warning:
                    textColor = new SolidBrush(Color.Orange);
                    break;
                case LogType.Error:
                    textColor = new SolidBrush(Color.Red);
                    break;
            }
            Rectangle bounds = e.Bounds;
            if (l.Type == LogType.Error || l.Type == LogType.Warning)
            {
                // Only the rectangle on the next line is used.
                bounds = new Rectangle(e.Bounds.Location, new Size(e.Bounds.Width - 18, e.Bounds.Height));
                bounds = new Rectangle(e.Bounds.Left + 18, e.Bounds.Top + 1, e.Bounds.Width - 20, e.Bounds.Height - 2);
            }
            if (l.Type == LogType.Normal)
            {
                bounds = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            }
            if (e.State == DrawItemState.Selected)
            {
                textColor = new SolidBrush(Color.White);
            }
            e.DrawBackground();
            using (Font f = new Font(this.logList.Font, this.logList.Font.Style))
            {
                g.DrawString(l.Text, f, textColor, bounds,
                            StringFormat.GenericDefault);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Clears only the visible log; ErrorCount is unchanged.
            this.logList.Items.Clear();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Hides the log panel until the next upload opens it.
            this.fileListContainer.Panel2Collapsed = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Soon to come!");
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Assigns the group ids from the checked tree to every selected photo, replacing their
        /// previous GroupIDs.
        /// </summary>
        public void CommitGroups()
        {
            this.SendToGroups.Clear();
            this.PrepareSendToGroups();
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                ImageFile f = item.Tag as ImageFile;
                f.GroupIDs = this.GroupIDsString.ToString();
            }
        }
        private void tree_Leave(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // "Apply to Selected Photos" copies the tree's checked groups into the selected
            // photos.
            this.CommitGroups();
            if (this.fileList.SelectedIndices.Count == 1)
            {
                try
                {
                    ImageFile imgf = this.files.images[this.fileList.SelectedIndices[0]];
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// True when og's id is exactly one of the comma-separated entries in img.GroupIDs.
        /// </summary>
        private bool GroupAlreadyThere(ImageFile img, OfflineGroup og)
        {
            List<String> groupIds = new List<string>();
            groupIds.AddRange(img.GroupIDs.Split(new char[] { ',' }));

            return (groupIds.Contains(og.GroupId));
        }

        /// <summary>
        /// Appends every cached group whose name contains tag, ignoring case. Calling it for
        /// several tags can add the same group more than once.
        /// </summary>
        public void GetOfflineGroupsBySearch(ListOfGroups groupList, String tag)
        {
            foreach (OfflineGroup og in groupPacks.allOfflineGroups)
            {
                if (og.GroupName.ToLower().Contains(tag.ToLower()))
                {
                    groupList.Add(og);
                }
            }
        }

        /// <summary>
        /// Builds a photo's group list from search words. Plain words add groups whose names
        /// contain them, and words starting with "-" remove matching groups. Example: "bird
        /// -parrot" gives every group naming bird, minus those naming parrot. The result replaces
        /// GroupIDs as "id,id,", and blank input clears it.
        /// </summary>
        private void BuildFromTags(ImageFile img, String tags)
        {
            // Get rid of stupid empty strings like "\n" or "\r\n"
            // I should use trim on it so I can get rid of blank spaces
            if (tags.Trim() == string.Empty)
            {
                img.GroupIDs = "";
                return;
            }
            List<string> tagsList = new List<string>(tags.Trim().Split(new char[] { ' ' }));
            List<String> plusTags = new List<String>();
            List<String> negativeTags = new List<string>();
            foreach (String str in tagsList)
            {
                if (str.StartsWith("-"))
                {
                    // If it is a negative search string
                    // store it as negative tag
                    negativeTags.Add(str.TrimStart(new char[] { '-' }));
                }
                else
                {
                    // Else it is a positive search string
                    plusTags.Add(str);
                }
            }
            if (tagsList.Count == 0)
            {
                return;
            }

            // Build a list of groups
            {
                ListOfGroups dummyLists = new ListOfGroups();
                foreach (String tag in plusTags)
                {
                    // All tags must be OR built in the list                    
                    this.GetOfflineGroupsBySearch(dummyLists, tag);
                }

                // Removals run after all additions, so a negative word wins over any positive
                // match.
                foreach (String tg in negativeTags)
                {
                    this.RemoveTagFromGroupList(dummyLists, tg);
                }
                // Start on a clean list
                /*
                 * Each photo has a GroupIDs as a comma separated string
                 * now we build one from scratch
                 */
                img.GroupIDs = "";

                foreach (OfflineGroup og in dummyLists)
                {
                    StringBuilder sb = new StringBuilder(img.GroupIDs);
                    sb.Append(og.GroupId);
                    sb.Append(',');
                    img.GroupIDs = sb.ToString();
                    ListViewItem o = og.tag as ListViewItem;
                    ListViewItem p = o.Clone() as ListViewItem;
                    p.Tag = og.GroupId;
                }
            }
        }

        /// <summary>
        /// Drops every group whose name contains tag, ignoring case.
        /// </summary>
        public void RemoveTagFromGroupList(ListOfGroups gl, String tag)
        {
            gl.RemoveAll(
                delegate(OfflineGroup item)
                {
                    return item.GroupName.ToLower().Contains(tag.ToLower());
                }
                );
        }

        /// <summary>
        /// Rebuilds the group list of every selected photo from the whole tag text, not only the
        /// new tag. It does nothing while the list is empty.
        /// </summary>
        public void OnTagAdded(String tag)
        {
            if (this.fileList.Items.Count == 0)
            {
                return;
            }
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                ImageFile img = item.Tag as ImageFile;
                this.BuildFromTags(img, this.edtTags.Text.Trim());
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // "Don't Send to Any Groups" empties the group list of each selected photo.
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                ImageFile f = item.Tag as ImageFile;
                f.GroupIDs = "";
            }
            if (this.fileList.SelectedIndices.Count == 1)
            {
                try
                {
                    ImageFile imgf = this.files.images[this.fileList.SelectedIndices[0]];
                }
                catch
                {
                }
            }
        }

        private void filterView_DragLeave(object sender, EventArgs e)
        {
            AreThereGroupsInTheTree();
        }

        /// <summary>
        /// Splits on spaces, drops every piece that contains groupID (ignoring case) and joins the
        /// rest, each followed by a comma.
        /// </summary>
        private string RemoveGroupsID(string groupIDs, string groupID)
        {
            List<string> l = new List<string>(groupIDs.Trim().Split(new char[] { ' ' }));
            l.RemoveAll(
                       delegate(string item)
                       {

                           return item.ToLower().Contains(groupID.ToLower());
                       }
                       );
            StringBuilder sb = new StringBuilder(l.Count);
            foreach (String str in l)
            {
                sb.Append(str);
                sb.Append(",");
            }
            return sb.ToString().Trim();
        }

        private void lsSets_Leave(object sender, EventArgs e)
        {
            StoreSetsToSelectedItems();
        }

        /// <summary>
        /// Writes the sets selection into every selected photo.
        /// </summary>
        private void StoreSetsToSelectedItems()
        {
            CommitEdits(lsSets);
        }

        /// <summary>
        /// Writes the groups selection into every selected photo.
        /// </summary>
        private void StoreGroupsToSelectedItems()
        {
            CommitEdits(lsGroups);
        }

        private void lsGroups_Leave(object sender, EventArgs e)
        {
            StoreGroupsToSelectedItems();

        }

        /// <summary>
        /// The dialog edits a clone, so Cancel leaves the current settings untouched. On OK the
        /// clone becomes the settings, every field is re-applied to the selected photos so settings
        /// such as the generic watermark take effect, and the preview is rebuilt.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            frmSettings f = new frmSettings();
            Settings tmp = this.PersistentSettings.Clone() as Settings;
            DialogResult dr = f.DoInspectObject(tmp);
            if (dr == DialogResult.OK)
            {
                this.PersistentSettings = tmp;
                this.CommitEdits(null);
                Application.DoEvents();
                this.UpdatePreview();
            }
            else
            {
                tmp = null;
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Rotates left by 90 degrees. Both toolbars use this handler.
            TransformSelection(-90, false, false);
            Application.DoEvents();
            UpdatePreview();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Rotates right by 90 degrees.
            TransformSelection(90, false, false);
            Application.DoEvents();
            UpdatePreview();
        }

        private void toolStripButton5_Click_1(object sender, EventArgs e)
        {
            // Toggles the horizontal flip without rotating.
            TransformSelection(0, true, false);
            Application.DoEvents();
            UpdatePreview();
        }

        private void toolStripButton6_Click_1(object sender, EventArgs e)
        {
            // Toggles the vertical flip without rotating.
            TransformSelection(0, false, true);
            Application.DoEvents();
            UpdatePreview();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the photo's web page only when the log line's object is a FlickrNet.Photo.
        /// </summary>
        private void logList_DoubleClick(object sender, EventArgs e)
        {
            LogItem l = this.logList.Items[this.logList.SelectedIndex] as LogItem;
            if (l == null) return;
            if (l.Object is FlickrNet.Photo)
            {
                String url = (l.Object as FlickrNet.Photo).WebUrl;
                Process.Start(url);
            }
        }

        private void lsSets_Load(object sender, EventArgs e)
        {

        }

        private void dragLabel1_DoubleClick(object sender, EventArgs e)
        {
            AddFromDialog();
        }

        private void AddFromDialog()
        {
            // Shows the file dialog, which allows several photo files at once through its filter.
            if (od.ShowDialog() == DialogResult.OK)
            {
                String[] files = od.FileNames;
                AddFilesFromArray(files);
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            AddFromDialog();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            DeleteAll();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.gupr-project.example/gupr/");
        }

        private void fileList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag carries the selected-items collection, whose type name fileList_DragEnter
            // checks to choose Move.
            fileList.DoDragDrop(fileList.SelectedItems, DragDropEffects.Move);
        }

        private void edtTitle_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void edtTitle_Validated(object sender, EventArgs e)
        {
            // Each Validated handler passes its own control, so only that field is written to the
            // selected photos.
            CommitEdits(edtTitle);
        }

        private void edtDescr_Validated(object sender, EventArgs e)
        {
            CommitEdits(edtDescr);
        }

        private void edtTags_Validated(object sender, EventArgs e)
        {
            CommitEdits(edtTags);
        }

        private void edt1stComment_Validated(object sender, EventArgs e)
        {
            CommitEdits(edt1stComment);
        }

        private void edtWatermark_Validated(object sender, EventArgs e)
        {
            // Passes watermarkControl rather than edtWatermark, because FillFileInfoFromGUI
            // matches the watermark branch on that key.
            CommitEdits(watermarkControl);
        }

        private void lsSets_Leave_1(object sender, EventArgs e)
        {
            // The selectors have no Validated hookup, so their selection is committed when focus
            // leaves them.
            CommitEdits(lsSets);
        }

        private void lsGroups_Leave_1(object sender, EventArgs e)
        {
            CommitEdits(lsGroups);
        }

        private void cbHide_Validated(object sender, EventArgs e)
        {
            CommitEdits(cbHide);
        }

        private void cbContentType_Validated(object sender, EventArgs e)
        {
            CommitEdits(cbContentType);
        }

        private void cbSee_Validated(object sender, EventArgs e)
        {
            CommitEdits(cbSee);
        }

        private void cbSafety_Validated(object sender, EventArgs e)
        {
            CommitEdits(cbSafety);
        }

        /// <summary>
        /// Moves the selected row by swapping sub-item texts with its neighbour, so Tag and other
        /// item state stay where they were. The first row cannot move up and the last cannot move
        /// down. At least one row must be selected.
        /// </summary>
        private void MoveListViewItem(ref ListView lv, bool moveUp)
        {
            int index = lv.SelectedItems[0].Index;
            string[] text = new string[lv.Items[index].SubItems.Count]; // An array to store the sub item text
            if (moveUp == true) // Move up was clicked!
            {
                if (index == 0) // Check it's not the 1st item in the listview
                    return; // Return cos it's already the 1st item

                for (int i = 0; i < lv.Items[index].SubItems.Count; i++)
                {
                    text[i] = lv.Items[index - 1].SubItems[i].Text;  // Assign text above to text array
                    lv.Items[index - 1].SubItems[i].Text = lv.Items[index].SubItems[i].Text; // Assign current text to above
                    lv.Items[index].SubItems[i].Text = text[i]; // Assign text array value (above) to current
                }
                lv.Items[index - 1].Selected = true; // Reselect the current item (which is now moved up 1)
                lv.Refresh();
                lv.Focus();
            }
            else // Move down was clicked!
            {
                if (index == lv.Items.Count - 1) // Check it's not the last item in the listview
                    return; // Return cos it's already the last item

                for (int i = 0; i < lv.Items[index].SubItems.Count; i++)
                {
                    text[i] = lv.Items[index + 1].SubItems[i].Text;  // Assign text below to text array
                    lv.Items[index + 1].SubItems[i].Text = lv.Items[index].SubItems[i].Text; // Assign current text to below
                    lv.Items[index].SubItems[i].Text = text[i]; // Assign text array value (below) to current
                }
                lv.Items[index + 1].Selected = true; // Reselect the current item (which is now moved down 1)
                lv.Refresh();
                lv.Focus();
            }
        }
        private void ShellExec(string cmd)
        {
            // With shell execution (the .NET Framework default), a file opens in its associated
            // program and a folder opens in Explorer.
            ProcessStartInfo psi = new ProcessStartInfo(cmd);
            Process.Start(psi);
        }
        /// <summary>
        /// Opens each selected photo in its default viewer.
        /// </summary>
        private void viewFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImageFile f = null;
            foreach (int index in  fileList.SelectedIndices)
            {
                f = GetImageFileOfItemIndex(index);
                if (f != null)
                    ShellExec(f.filePath);
            }
        }

        /// <summary>
        /// Returns the ImageFile in the item's Tag, or null for a null item, a null Tag or a Tag of
        /// another type.
        /// </summary>
        private ImageFile GetImageFileOfListViewItem(ListViewItem lv)
        {
            if (lv == null)
                return null;
            if (lv.Tag == null)
                return null;
            if (!(lv.Tag is ImageFile))
                return null;
            return lv.Tag as ImageFile;
        }

        /// <summary>
        /// An index out of range is caught and gives null instead of an exception.
        /// </summary>
        private ImageFile GetImageFileOfItemIndex(int index)
        {
            try
            {
                ListViewItem l = fileList.Items[index];
                if (l == null)
                    return null;
                return GetImageFileOfListViewItem(l);
            }catch
            {
            }
            return null;
        }

        private void itemContextMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Opens the folder of each selected photo, once per photo, so two photos from one folder
        /// open it twice.
        /// </summary>
        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImageFile f = null;
            foreach (int index in fileList.SelectedIndices)
            {
                f = GetImageFileOfItemIndex(index);
                if (f != null)
                    ShellExec(Path.GetDirectoryName(f.filePath));
            }
        }
    }

}
