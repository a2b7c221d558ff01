using System;
using System.Windows.Forms;

namespace gupr
{
    /// <summary>
    /// Asks for the title (textBox1) and the description (textBox2) of a new set.
    /// </summary>
    public partial class GetTitleAndDescriptionForm : Form
    {
        public GetTitleAndDescriptionForm()
        {
            InitializeComponent();
        }
    }
}
