/*
 * Holds the user's preferences as one serializable object whose properties carry Description and
 * Category attributes, so a property grid can group and explain them, with UserName named as the
 * default property. It covers window geometry, account details, an HTML description template,
 * switches for building tags and filling EXIF fields, and watermark appearance. Each property is a
 * plain get/set over a private field whose initializer sets the default. Clone makes a member copy
 * that gets its own Font instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace gupr {
	[Serializable]
	[System.ComponentModel.DefaultProperty("UserName")]
	public class Settings: ICloneable {
		#region Window Info
		/// <summary>
		/// Window geometry is kept as plain int fields, which Clone copies by value.
		/// </summary>
		public int Top;
		public int Left;
		public int Height;
		public int Width;
		public int oTop;
		public int oLeft;
		public int oHeight;
		public int oWidth;
		#endregion

		#region Visible Settings
		
		[Description("Current User Name")]
		[Category("User Info")]
		public String UserName = "";
		/// <summary>
		/// SharedSecret and AuthToken have no initializer, so they start null, while UserName and
		/// UserID start as empty strings.
		/// </summary>
		[Description("Shared Secret")]
		[Category("User Info")]
		public String SharedSecret;
		[Description("Current User ID")]
		[Category("User Info")]
		public String UserID = "";
		[Description("Authorization Token")]
		[Category("User Info")]
		public String AuthToken;

		/// <summary>
		/// The Description text is the help shown to the user, with \r\n breaks that put each macro
		/// on its own line.
		/// </summary>
		[Description("This HTML Code will be added to your description on every uploaded photo.\r\nYou can use the following Macros:\r\n - [PhotoID]\r\n - [UserID]")]
		[Category("HTML Templates")]
		public string DescriptionTemplate {
			get { return fDescriptionTemplate; }
			set { fDescriptionTemplate = value; }
		}
		private string fDescriptionTemplate = "<a href=\"http://bighugelabs.com/onblack.php?id=[PhotoID]&size=large\">View Large on Black</a> <- Recommended<br>";


		[Category("HTML Templates")]
		[Description("Add the Description Template to the Description of each uploaded photo.")]
        public bool AddDescritionTemplate {
            get { return fAddDescritionTemplate; }
            set { fAddDescritionTemplate = value; }
        }
        private bool fAddDescritionTemplate = false;

		[Category("HTML Templates")]
		[Description("Tell where to add the Description Template relative to the user description")]
		public TemplatePosition DescriptionTemplatePosition {
			get { return fDescriptionTemplatePosition; }
			set { fDescriptionTemplatePosition = value; }
		}
		/// <summary>
		/// Nested enum used only by DescriptionTemplatePosition, which defaults to Before.
		/// </summary>
		public enum TemplatePosition {
			Before,
			After
		}
		private TemplatePosition fDescriptionTemplatePosition = TemplatePosition.Before;

		/// <summary>
		/// All five tag switches in this category default to true.
		/// </summary>
		[Description("Add parts of the filename to TAGS")]
		[Category("Tag Settings")]
		public bool AddFileNameToTags {
			get { return fAddFileNameToTags; }
			set { fAddFileNameToTags = value; }
		}
		private bool fAddFileNameToTags = true;

		[Category("Tag Settings")]
		[Description("Add parts of the EXIF info to TAGS")]
		public bool AddEXIFToTags {
			get { return fAddEXIFToTags; }
			set { fAddEXIFToTags = value; }
		}
		private bool fAddEXIFToTags = true;

		[Description("Add Set Words to TAGS")]
		[Category("Tag Settings")]
		public bool AddSetWordsToTags {
			get { return fAddSetWordsToTags; }
			set { fAddSetWordsToTags = value; }
		}
		private bool fAddSetWordsToTags = true;

		[Category("Tag Settings")]
		[Description("Add Group Words to TAGS")]
		public bool AddGroupWordsToTags {
			get { return fAddGroupWordsToTags; }
			set { fAddGroupWordsToTags = value; }
		}
		private bool fAddGroupWordsToTags = true;

		[Description("Add GUPR word to TAGS. This will help you to locate later all files uploaded with GUPR on Flickr.")]
		[Category("Tag Settings")]
		public bool AddGUPRToTags {
			get { return fAddGUPRToTags; }
			set { fAddGUPRToTags = value; }
		}
		private bool fAddGUPRToTags = true;

		/// <summary>
		/// All three EXIF switches default to true.
		/// </summary>
		[Description("Add the Title to the 'Document Name' EXIF Field")]
		[Category("EXIF Editor")]
		public bool AddTitleToEXIF {
			get { return fAddTitleToEXIF; }
			set { fAddTitleToEXIF = value; }
		}
		private bool fAddTitleToEXIF = true;

		[Description("Add the Photo Description to the 'Photo Description' EXIF Field")]
		[Category("EXIF Editor")]
		public bool AddDescriptionToEXIF {
			get { return fAddDescriptionToEXIF; }
			set { fAddDescriptionToEXIF = value; }
		}
		private bool fAddDescriptionToEXIF = true;

		[Description("Add the Watermark to the 'Copyright' EXIF field")]
		[Category("EXIF Editor")]
		public bool AddCopyrightToEXIF {
			get { return fAddCopyrightToEXIF; }
			set { fAddCopyrightToEXIF = value; }
		}
		private bool fAddCopyrightToEXIF = true;

		[Category("Watermark")]
		[Description("Superimpose the Watermark over the photo before upload.")]
		public bool SuperimposWatermark {
			get { return fSuperimposWatermark; }
			set { fSuperimposWatermark = value; }
		}
		private bool fSuperimposWatermark = true;

		[Description("Text to superimpose as Watermark.")]
		[Category("Watermark")]
		public string WatermarkText {
			get { return fWatermarkText; }
			set { fWatermarkText = value; }
		}
		private string fWatermarkText = "";

		[Description("Horizontal Watermark Alignment.")]
		[Category("Watermark")]
		public HorizontalAlign HorizontalPosition {
			get { return fHorizontalPosition; }
			set { fHorizontalPosition = value; }
		}
		/// <summary>
		/// No initializer, so the horizontal and vertical alignments start at their types' default
		/// values.
		/// </summary>
		private HorizontalAlign fHorizontalPosition;

		[Category("Watermark")]
		[Description("Vertical Watermark Alignment.")]
		public VerticalAlign VerticalPosition {
			get { return fVerticalPosition; }
			set { fVerticalPosition = value; }
		}
		private VerticalAlign fVerticalPosition;

		[Category("Watermark")]
		[Description("Use this watermark for all photos.")]
		public bool GenericWatermark {
			get { return fGenericWatermark; }
			set { fGenericWatermark = value; }
		}
		private bool fGenericWatermark = false;

		[Category("Watermark")]
		[Description("Make a dark shadow.")]
		public bool BlackShadow {
            get { return fBlackShadow; }
            set { fBlackShadow = value; }
        }
        private bool fBlackShadow = true;

		[Description("Watermark Font Settings.")]
		[Category("Watermark")]
		public Font WatermarkFont {
			get { return fWatermarkFont; }
			set { fWatermarkFont = value; }
		}
		/// <summary>
		/// Each Settings instance creates its own Verdana 22 point regular font as the default.
		/// </summary>
		private Font fWatermarkFont = new Font("Verdana", 22.0f, FontStyle.Regular);

		[Category("Watermark")]
		[Description("Watermark Color.")]
		public Color WatermarkColor {
			get { return fWatermarkColor; }
			set { fWatermarkColor = value; }
		}
		private Color fWatermarkColor = Color.White;

		[Category("Watermark")]
		[Description("Watermark transparency [0..255].")]
		public int WatermarkTransparency {
			get { return fWatermarkTransparency; }
			set { fWatermarkTransparency = value; }
		}
		private int fWatermarkTransparency = 80;
		#endregion

		#region Static Settings
		/// <summary>
		/// CurrentPack and WindowState are plain fields with no attributes; CurrentPack starts
		/// null.
		/// </summary>
		public string CurrentPack;
		public System.Windows.Forms.FormWindowState WindowState;
		#endregion

		#region Cloning
		public Object Clone() {
			// MemberwiseClone copies every field, so ints, enums, Color and string references are
			// shared or copied as values, and only the Font is replaced below.
			Settings o = (Settings)this.MemberwiseClone();
			// A null font stays null in the copy instead of throwing on Clone.
			if (fWatermarkFont != null)
				o.fWatermarkFont = (Font)fWatermarkFont.Clone();
			return o;
		}
		#endregion

	}
}
