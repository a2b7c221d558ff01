using System;
using System.Windows.Forms;

namespace gupr
{
    /// <summary>
    /// Shows an object in a property grid with OK and Cancel. The grid edits the object itself,
    /// so callers pass a copy when Cancel must change nothing.
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        public DialogResult DoInspectObject(object o)
        {
            propertyGrid1.SelectedObject = o;
            return ShowDialog();
        }
    }
}
