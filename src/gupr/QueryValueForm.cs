using System;
using System.Windows.Forms;

namespace gupr
{
    /// <summary>
    /// A small modal dialog that asks for one text value.
    /// </summary>
    public partial class QueryValueForm : Form
    {
        public QueryValueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the prompt with defaultValue in the text box. Returns the text on OK and an empty
        /// string on Cancel.
        /// </summary>
        public static string GetString(IWin32Window owner, string caption, string prompt, string defaultValue)
        {
            using (QueryValueForm f = new QueryValueForm())
            {
                f.Text = caption;
                f.lblPrompt.Text = prompt;
                f.edtValue.Text = defaultValue;
                if (f.ShowDialog(owner) == DialogResult.OK)
                {
                    return f.edtValue.Text;
                }
            }
            return string.Empty;
        }
    }
}
