using System;
using FlickrNet;

namespace gupr {
    /// <summary>
    /// The tags field: a SelfTitledTextBox that also holds the on-line session's client, which
    /// MainForm hands it once the sets are read.
    /// </summary>
    public class TagEditor : SelfTitledTextBox {
        public Flickr API { get; set; }
    }
}
