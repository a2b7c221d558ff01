using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Goheer.EXIF;

namespace gupr {
    /// <summary>
    /// Lists the EXIF tags of an image as name and value. The values can be edited only while
    /// IsEditable is true, and edits are not written anywhere.
    /// </summary>
    public partial class ExifViewer : UserControl {
        private EXIFextractor exifData = null;

        public ExifViewer() {
            InitializeComponent();
        }

        /// <summary>
        /// The tags to list; setting it fills the list, and null empties it.
        /// </summary>
        public EXIFextractor exif {
            get {
                return exifData;
            }
            set {
                exifData = value;
                grid.Rows.Clear();
                if (value == null)
                    return;
                foreach (KeyValuePair<string, string> tag in value) {
                    grid.Rows.Add(tag.Key, tag.Value);
                }
            }
        }

        /// <summary>
        /// Whether the listed values may be edited; the names never can be.
        /// </summary>
        public bool IsEditable {
            get {
                return !valueColumn.ReadOnly;
            }
            set {
                valueColumn.ReadOnly = !value;
            }
        }
    }
}
