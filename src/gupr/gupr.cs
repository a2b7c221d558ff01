/*
 * Keeps a set of photos with their thumbnails, metadata strings and rotate/flip transforms, stores
 * that set in a line-based text project file, and saves and restores a TreeView's contents as
 * binary. Loading a photo runs ImageFiles.AddListViewItem, then AddImage, then ImageFile.LoadFile,
 * which decodes the image, builds the thumbnail, reads EXIF and the size text; AddToImageList then
 * supplies the thumbnail index. The ListViewItem and the ImageFile point at each other through
 * their Tag members. SaveToFile writes a count line and then each photo's fixed block of lines
 * from ImageFile.Save, and LoadFromFile reads that block back in the same order, so the two must
 * change together. TreePersistence stores the top-level nodes as one ArrayList and reads them back
 * through TreeFileBinder.
 */
namespace gupr
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using Goheer.EXIF;
    using MidaDor.ListSelector;
    using System.Text;
    using System.Web;

    public class TreePersistence
    {
        /// <summary>
        /// Only the top-level nodes are copied; child nodes are serialized inside their parents.
        /// Returns 0 on success, or -1 after a message box when serialization fails.
        /// </summary>
        static public int saveTree(TreeView tree, string filename)
        {
            ArrayList nodes_tmp = new System.Collections.ArrayList();
            foreach(TreeNode node in tree.Nodes)
            {
                nodes_tmp.Add(node);
            }

            // FileMode.Create empties any existing file before anything is written.
            Stream serializationStream 
                = File.Open(filename, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                bf.Serialize(serializationStream, nodes_tmp);
            }
            catch (SerializationException e)
            {
                MessageBox.Show(string.Format("Serialization failed : {0}", e.Message));
                return -1;
            }
            finally
            {
                // Runs on both the success path and the -1 path, so the file is closed either way.
                serializationStream.Close();
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 after appending the saved nodes, -1 when deserialization fails, and -2 when
        /// the file does not exist. Nodes already in the tree are kept, so loading the same file
        /// twice shows each node twice unless the caller clears the tree first.
        /// </summary>
        static public  int loadTree(TreeView tree, string filename)
        {
            // load the tree
            if (File.Exists(filename) == true)
            {
                Stream deserializationStream = File.Open(filename, FileMode.Open);
                BinaryFormatter bf = new BinaryFormatter();
                // The binder is set before Deserialize, so every type name in the stream passes
                // through TreeFileBinder.BindToType.
                bf.Binder = new TreeFileBinder();

                object obj = null;
                try
                {
                    obj = bf.Deserialize(deserializationStream);
                }
                catch (SerializationException e)
                {
                    MessageBox.Show(string.Format("De-Serialization failed : {0}", e.Message));
                    return -1;
                }
                finally
                {
                    deserializationStream.Close();
                }

                // The stream's root is the ArrayList that saveTree wrote, so this cast recovers
                // the list of top-level nodes.
                ArrayList nodes_tmp = obj as ArrayList;
                foreach(TreeNode n in nodes_tmp)
                {
                    tree.Nodes.Add(n);
                }
                return 0;
            }
            return -2;
        }

        /// <summary>
        /// Lets a tree file name only the types that a saved tree holds, so reading it makes no
        /// other class.
        /// </summary>
        sealed class TreeFileBinder : SerializationBinder
        {
            /// <summary>
            /// Covers the node list, the nodes, their owner-draw property bag and the color and
            /// font values such a bag can hold.
            /// </summary>
            static readonly Type[] allowed = { typeof(ArrayList), typeof(TreeNode), typeof(OwnerDrawPropertyBag),
                typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit) };

            /// <summary>
            /// Matches on the full type name only and ignores assemblyName. For example,
            /// "System.Windows.Forms.TreeNode" returns typeof(TreeNode), while any name outside the
            /// list throws SerializationException, which loadTree reports and turns into -1.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type t in allowed)
                {
                    if (t.FullName == typeName)
                        return t;
                }
                throw new SerializationException("The tree file names an unexpected type: " + typeName);
            }
        }
    }

    /// <summary>
    /// Holds one photo's state: its path, thumbnail, EXIF reader, the metadata strings that Save
    /// writes, and the angle and flips that TransformThumbnail applies.
    /// </summary>
    public class ImageFile
    {
        #region Filed and properties
        /** C'est le nom de file sans chemin d'accès*/
        public string fileName = "";
        /**le Chemin d'accès*/
        public string filePath = "";
        /**image information qui contient les dimensions*/
        public string imageInfo = "";
        public PictureBox pictureBox = null;
        public Image thumb = null; //thumbnail Image
        /// <summary>
        /// Filled with the thumbnail's JPEG bytes at the end of LoadFile, and stays empty until
        /// then.
        /// </summary>
        public byte[] imgBytes = new byte[0];
        public int thumbW = 96;
        public int thumbH = 64;
        /// <summary>
        /// The list whose entry at index shows this photo. AddListViewItem sets it, and
        /// TransformThumbnail writes into it.
        /// </summary>
        public ImageList thumbnails = null;
        public string PictureID = "";
        public bool Selected = false;
        /// <summary>
        /// Stays -1 until AddToImageList returns a position, and also when adding the thumbnail
        /// throws.
        /// </summary>
        public int index = -1;

        public object Tag = null;

        public string Title = "";
        public string Description = "";
        public string Tags = "";
        /// <summary>
        /// These flags are kept as the text read from and written to the project file, with "0" as
        /// the default.
        /// </summary>
        public string HideFromPublic = "0";
        public string ContentType = "0";
        public string WhoCanSee = "0";
        public string SafetyLevel = "0";
        public string Sets = "";
        public string Watermark = "";

        #region attributes added by GUPR
        private int fAngle;
        public int angle
        {
            get
            {
                return fAngle;
            }
            set
            {
                // In C#, % keeps the sign of the left operand, so 450 is stored as 90 and -90
                // stays -90 rather than 270.
                fAngle = value % 360;
            }

        }

        public bool FlipX = false;
        public bool FlipY = false;

        /// <summary>
        /// Text form is "angle,FlipX,FlipY". For example, angle 90 with FlipX set gives
        /// "90,True,False", which Save writes as one line.
        /// </summary>
        public string Transform
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(angle.ToString() + ",");
                sb.Append(FlipX.ToString() + ",");
                sb.Append(FlipY.ToString()); 
                return sb.ToString();
            }
            set
            {
                // Each part is parsed on its own, and a failed parse leaves that field unchanged.
                // For example, "180" alone sets angle to 180, and the missing second and third
                // parts throw inside their own try blocks, so both flips keep their values.
                string[] values = value.Trim().Split(',');
                try
                {
                    angle = Convert.ToInt16(values[0]);
                }
                catch (Exception)
                {
                }

                try
                {
                    FlipX = Convert.ToBoolean(values[1]);
                }
                catch (Exception)
                {
                }
                try
                {
                    FlipY = Convert.ToBoolean(values[2]);
                }
                catch (Exception)
                {
                }
            }
        }
        public string ExtensionFile = "";
        public string FirstComment = "";
        public string GroupIDs = "";

        public Goheer.EXIF.EXIFextractor EXIF = null;
        public string Reserved1 = "";
        public string Reserved2 = "";
        public string Reserved3 = "";
        public string Reserved4 = "";
        public string Reserved5 = "";
        public MidaDor.ListSelector.SelectorItem LinkedNewSet = null;
        public Bitmap FullBitmap = null;
        public bool EXIFEditable = true;
        #endregion
        #endregion

        /// <summary>
        /// Builds a PictureBox of size tw by th showing the full image, scaled with Zoom.
        /// Image.FromFile keeps the file locked while the returned image lives.
        /// </summary>
        public PictureBox LoadPictureBox(string aFileName,int tw, int th)
        {
            PictureBox pb = new PictureBox();
            pb.Image = Image.FromFile(aFileName);
            pb.BackColor = Color.White;
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            pb.Width = tw;
            pb.Height = th;
            return pb;

        }

        
        /// <summary>
        /// Runs only when both a thumbnail and its list exist. It takes the list entry at index,
        /// passes it with angle and flips to ImageUtilities.RotateFromAngle, and stores it back.
        /// LoadFromFile calls this after restoring Transform.
        /// </summary>
        public void TransformThumbnail()
        {
            if (this.thumb!=null && thumbnails!=null)
            {
                Image img = thumbnails.Images[this.index];
                ImageUtilities.RotateFromAngle(img,this.angle,this.FlipX,this.FlipY);
                thumbnails.Images[this.index] = img;
            }
        }

        /// <summary>
        /// Writes 21 lines in a fixed order, and LoadFromFile reads them back in exactly this
        /// order, so any added, removed or reordered line needs the same change there. Description
        /// and FirstComment go out as Base64, so line breaks inside them cannot split the record.
        /// </summary>
        public void Save(TextWriter f)
        {
            if (f == null)
            {
                return;
            }
            // The path comes first because LoadFromFile treats a null first line as the end of the
            // file.
            f.WriteLine(this.filePath);
            f.WriteLine(this.Selected.ToString());
            f.WriteLine(this.PictureID);
            f.WriteLine(this.Title);
            f.WriteLine(ImageFiles.EncodeTo64(this.Description));
            f.WriteLine(this.Tags);
            f.WriteLine(this.HideFromPublic);
            f.WriteLine(this.ContentType);
            f.WriteLine(this.WhoCanSee);
            f.WriteLine(this.SafetyLevel);
            f.WriteLine(this.Sets);
            f.WriteLine(this.Watermark);
            f.WriteLine(this.Transform);
            f.WriteLine(this.ExtensionFile);
            f.WriteLine(ImageFiles.EncodeTo64(this.FirstComment));
            f.WriteLine(this.GroupIDs);
            f.WriteLine(this.Reserved1);
            f.WriteLine(this.Reserved2);
            f.WriteLine(this.Reserved3);
            f.WriteLine(this.Reserved4);
            f.WriteLine(this.Reserved5);
        }

        /// <summary>
        /// Copies the decoded image into FullBitmap inside using, so the source is disposed and its
        /// file released before scaling starts. Width and height are the full image's size. On any
        /// exception both are 0 and null is returned, and FullBitmap keeps whatever it held before.
        /// </summary>
        public Image GetThumbnail(string filePath,int tw,int th, out int width, out int height)
        {
            try
            {
                using (Image source = Image.FromFile(filePath))
                {
                    FullBitmap = new Bitmap(source);
                }
                width = FullBitmap.Width;
                height = FullBitmap.Height;
                return ImageUtilities.MakeThumbnailFromImage(FullBitmap,tw,th);
            }
            catch
            {
                width = 0;
                height = 0;
                return null;
            }
        }

        private enum SizeType
        {
            Bytes,
            KiloBytes,
            MegaBytes,
            GigaBytes,
            TeraBytes
        }

        /// <summary>
        /// Uses integer division, so results are rounded down. For example, 1,572,864 bytes as
        /// MegaBytes gives "1 MB", and 1,500 bytes as KiloBytes gives "1 KB".
        /// </summary>
        private string BytesConverter(SizeType st, long bytes)
        {
            switch (st)
            {
                case SizeType.Bytes:
                    return bytes.ToString() + " Bytes";
                    
                case SizeType.KiloBytes:
                    long KB = bytes / 1024;
                    return KB.ToString()+ " KB";
                    
                case SizeType.MegaBytes:
                    long MB = bytes / 1024 / 1024;
                    return MB.ToString() + " MB";
                    
                case SizeType.GigaBytes:
                    long GB = bytes / 1024 / 1024 / 1024;
                    return GB.ToString() + " GB";
                    
                case SizeType.TeraBytes:
                    long TB = bytes / 1024 / 1024 / 1024 / 1024;
                    return TB.ToString() + " TB";
                    
                default:
                    return "0";
            }

        }

        #region Public Methods
        /// <summary>
        /// Sets the name and path, then the thumbnail, EXIF, info text and JPEG bytes in that
        /// order. Any exception is written to the console and the later fields keep their previous
        /// values. For an unreadable image, thumb is null and thumb.Save throws, so imgBytes stays
        /// empty.
        /// </summary>
        public void LoadFile(string aFileName)
        {
            this.fileName = Path.GetFileName(aFileName);
            this.filePath = aFileName;
            try
            {
                int w, h;
                thumb = GetThumbnail(this.filePath, thumbW, thumbH, out w, out h);
                try 
                {
                    // When the bitmap was decoded, EXIF failures are swallowed here. Otherwise a
                    // failure reaches the outer catch below and PreRotateFromExif is skipped.
                    // EXIFEditable turns false only once EXIFextractor has been built.
                    if (FullBitmap!=null)
                    {
                        try
                        {
                            EXIF = new EXIFextractor(filePath, "\n", "");
                            EXIFEditable = false;
                        }
                        catch { }

                    }
                    else
                    {
                        EXIF = new EXIFextractor(filePath, "\n", "");
                        EXIFEditable = false;
                    }
                    ImageUtilities.PreRotateFromExif(thumb, this);

                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }


                FileInfo fi = new FileInfo(filePath);
                string s = "";

                string size = BytesConverter(SizeType.Bytes, fi.Length);
                // Chooses the unit by size: above 1,048,576 bytes uses MB, above 1,024 uses KB,
                // and anything else uses bytes. For example, 2,000,000 gives "1 MB", 5,000 gives
                // "4 KB", and exactly 1,024 gives "1024 Bytes".
                if (fi.Length > (1024 * 1024))
                    size = BytesConverter(SizeType.MegaBytes, fi.Length);
                else if (fi.Length > 1024)
                    size = BytesConverter(SizeType.KiloBytes, fi.Length);
                                
                
                // For example, "photo.jpg\r\n4000x3000 - 3 MB". Here w and h are the full image's
                // dimensions, not the thumbnail's.
                s = filePath
                    + "\r\n" + w + "x" + h + " - " + size;

                this.imageInfo = s;
                MemoryStream stm = new MemoryStream();
                thumb.Save(stm, ImageFormat.Jpeg);
                this.imgBytes = stm.ToArray();
                this.pictureBox = null;
                


            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }




        /// <summary>
        /// The new thumbnail is the last entry, so Count minus one is its position, and AddImage
        /// stores that value as index.
        /// </summary>
        public int AddToImageList(ImageList imgL)
        {
            try
            {
                imgL.Images.Add(thumb);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // No thumbnail: the photo shows no picture rather than the previous photo's.
                return -1;
            }
            return (imgL.Images.Count) - 1;

        }

        /// <summary>
        /// Keeps only ASCII letters, digits and NUL characters. For example, "ISO-100 " becomes
        /// "ISO100".
        /// </summary>
        internal string xCut(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach(char c in s)
            {
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c == 0) || (c >= '0' && c <= '9'))
                    sb.Append(c.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns "" when no EXIF reader exists, and "Unknown" when the lookup or its ToString
        /// throws.
        /// </summary>
        public string GetEXIFTag(string EXIFTag)
        {
            

            if (EXIF==null)
                return "";
            try
            {
                return EXIF[EXIFTag].ToString();
            }
            catch
            {
                return "Unknown";

            }

        }

        /// <summary>
        /// Same as GetEXIFTag, but passes the value through xCut to strip everything except letters
        /// and digits.
        /// </summary>
        public string GetEXIFTag2(string EXIFTag)
        {
            if (EXIF == null)
                return "";
            try
            {
                return xCut(EXIF[EXIFTag].ToString());
            }
            catch
            {
                return "Unknown";

            }

        }

        /// <summary>
        /// Joins make, model, F-number and ISO, each followed by a space. If a lookup throws,
        /// appending stops and the parts already added are still returned.
        /// </summary>
        internal string AppendEXIFTags()
        {
            if (EXIF == null)
                return "";
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(EXIF["Equip Make"]);
                sb.Append(" ");
                sb.Append(EXIF["Equip Model"]);
                sb.Append(" ");
                sb.Append(EXIF["F-Number"].ToString());
                sb.Append(" ");
                sb.Append(xCut(EXIF["ISO Speed"].ToString()));
                sb.Append(" ");

            }
            catch
            {
            }
            return sb.ToString();
        }
         
        internal void RotateFromExif()
        {
            string value = EXIF["Orientation"].ToString();

        }
        #endregion
    }

    /// <summary>
    /// Owns the loaded photos and reads and writes the project file. fileCount holds the header
    /// count, which is passed to the loading callbacks as the total.
    /// </summary>
    public class ImageFiles
    {
        /// <summary>
        /// LoadFromFile calls this after each entry with its path, its zero-based position and the
        /// header count.
        /// </summary>
        public delegate void AfterLoadingFileDelegate(string aFileName, int id, int count);
        /// <summary>
        /// LoadFromFile calls this before each entry is decoded, with the same three arguments.
        /// </summary>
        public delegate void BeforeLoadingFileDelegate(string aFileName, int id, int count);
        private int fileCount = 0;

        #region PublicFields
        public List<ImageFile> images = new List<ImageFile>();
        public BeforeLoadingFileDelegate OnBeforeLoading;
        public AfterLoadingFileDelegate OnAfterLoading;



        #endregion

        #region Public Methods
        /// <summary>
        /// LoadFile must run before AddToImageList, since it builds the thumbnail being added. The
        /// photo is appended to images even when loading failed.
        /// </summary>
        public ImageFile AddImage(string aFileName, int aWidth, int aHeight,ImageList imgL)
        {
            ImageFile img = new ImageFile();

            img.thumbW = aWidth;
            img.thumbH = aHeight;
            img.LoadFile(aFileName);
            img.index = img.AddToImageList(imgL);
            this.images.Add(img);
            return img;
        }

        /// <summary>
        /// Converts to UTF-8 and then to Base64. For example, "a\nb" becomes "YQpi", and an empty
        /// string stays empty.
        /// </summary>
        public static string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes
                  = System.Text.Encoding.UTF8.GetBytes(toEncode);
            string returnValue
                  = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Text that is not Base64 makes FromBase64String throw FormatException, which LoadFromFile
        /// passes on to its caller.
        /// </summary>
        public static string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes
                = System.Convert.FromBase64String(encodedData);
            string returnValue =
               System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Writes photos in the ListView's display order. The header counts every item, but only
        /// items tagged with an ImageFile are written; on reading, the header only feeds the
        /// progress total, because the loop stops at end of file.
        /// </summary>
        public void SaveToFile(string aFileName, ListView orderListView)
        {
            if (orderListView==null)
                return;
            int count = 0;
            TextWriter f = new StreamWriter(aFileName, false);

            try
            {
                f.WriteLine(orderListView.Items.Count.ToString());
                foreach(ListViewItem item in orderListView.Items)
                {
                    if (item.Tag!=null && item.Tag is ImageFile)
                    {
                        ImageFile img = item.Tag as ImageFile;
                        img.Save(f);
                        count++;
                    }
                }

            }
            finally
            {
                f.Close();
            }

        }

        /// <summary>
        /// Same format as the ListView overload, but uses the order of the images list.
        /// </summary>
        public void SaveToFile(string aFileName)
        {
            TextWriter f = new StreamWriter(aFileName, false);
            try
            {
                f.WriteLine(this.images.Count.ToString());
                foreach (ImageFile img in this.images)
                {
                    img.Save(f);
                }
            }
            finally
            {
                f.Close();
            }

        }

        /// <summary>
        /// Links the item and the ImageFile both ways through Tag, so RemoveImage can find the item
        /// and SaveToFile can find the ImageFile. The thumbnail size comes from il's ImageSize.
        /// Selected is set to true here, and LoadFromFile then overwrites it with the saved value.
        /// On failure both the result and img are null.
        /// </summary>
        public ListViewItem AddListViewItem(string aFileName,ListView lv,  ImageList il, bool isSelected, string picID, out ImageFile img)
        {
            img = null;
            if (lv==null)
                return null;
            try
            {
                ListViewItem iLVI = new ListViewItem(Path.GetFileName(aFileName));
                img = AddImage(aFileName,il.ImageSize.Width,il.ImageSize.Height, il);

                iLVI.Tag = img;
                iLVI.ImageIndex = img.index;
                iLVI.Checked = isSelected;
                img.Selected = true;
                img.Tag = iLVI;
                // index came from il, so the two refer to the same entry only when il is lv's
                // LargeImageList.
                img.thumbnails = lv.LargeImageList;
                lv.Items.Add(iLVI);
                return iLVI;

            }
            catch (Exception e)
            {
                img = null;
                Console.WriteLine(e.Message);
                return null;
            }

        }

        /// <summary>
        /// Clears both the images list and the ListView, then reads the header count. Each record
        /// is read as three lines, then the photo is added, then the remaining 18 lines are read,
        /// matching the 21 lines that Save writes. Exceptions are passed on to the caller after the
        /// reader is closed.
        /// </summary>
        public void LoadFromFile(string aFileName, ListView lv, ImageList il)
        {
            images.Clear();
            lv.Clear();
            TextReader f = new StreamReader(aFileName, true);
            try
            {
          
                string s = null;
                try
                {
                    // An empty or non-numeric header is ignored, and fileCount keeps its earlier
                    // value.
                    fileCount = Convert.ToInt32(f.ReadLine().Trim());
                }
                catch { }

                int id=0;
                do
                {
                    s = f.ReadLine();
                    if (s!=null)
                    {
                        // Accepts "True" and "False" as bool.ToString writes them. Any other text
                        // throws and ends the load.
                        bool sel = Convert.ToBoolean(f.ReadLine());
                        string picID = f.ReadLine();
                        if (OnBeforeLoading!=null)
                            OnBeforeLoading(s,id,fileCount);
                        ImageFile img;
                        AddListViewItem(s, lv, il, sel, picID, out img);

                        if (img != null)
                        {
                            img.Selected = sel;
                            img.PictureID = picID;
                            img.filePath = s;

                            img.Title = f.ReadLine();
                            img.Description = DecodeFrom64(f.ReadLine());
                            img.Tags = f.ReadLine();
                            img.HideFromPublic = f.ReadLine();
                            img.ContentType = f.ReadLine();
                            img.WhoCanSee = f.ReadLine();
                            img.SafetyLevel = f.ReadLine();
                            img.Sets = f.ReadLine();
                            img.Watermark = f.ReadLine();
                            img.Transform = f.ReadLine();
                            img.ExtensionFile = f.ReadLine();
                            img.FirstComment = DecodeFrom64(f.ReadLine());
                            img.GroupIDs = f.ReadLine();
                            img.Reserved1 = f.ReadLine();
                            img.Reserved2 = f.ReadLine();
                            img.Reserved3 = f.ReadLine();
                            img.Reserved4 = f.ReadLine();
                            img.Reserved5 = f.ReadLine();

                            // Applies the Transform read just above to the thumbnail already in
                            // the list.
                            img.TransformThumbnail();
                        }
                        if (OnAfterLoading != null)
                            OnAfterLoading(s, id, fileCount);

                        id++;
                    }
                }
                while (s != null);



            }
            catch
            {
                // The caller logs what stopped the load.
                throw;
            }
            finally
            {
                f.Close();
            }


        }

        /// <summary>
        /// Removes the ListViewItem linked through Tag from its ListView, then removes the photo
        /// from images. The thumbnail stays in the ImageList, so the other items' ImageIndex values
        /// still point at their own thumbnails.
        /// </summary>
        public void RemoveImage(ImageFile img)
        {
            if (img==null)
                return;
            if (img.Tag!=null)
            {
                (img.Tag as ListViewItem).Remove();
            }
            this.images.Remove(img);
        }



        #endregion



    }

}
