using System;
using System.Windows.Forms;

namespace gupr
{
    /// <summary>
    /// The full-screen preview window. MainForm.FullScreenPreview moves its preview PictureBox
    /// in here and back out when the preview is clicked again; the window has no border, so that
    /// click is the way back.
    /// </summary>
    public partial class fullScreenForm : Form
    {
        public fullScreenForm()
        {
            InitializeComponent();
        }
    }
}
