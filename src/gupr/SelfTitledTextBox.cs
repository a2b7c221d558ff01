/*
 * Wraps a TextBox in a grey bold hint label that fills the same area, showing the hint only while
 * the box is empty and unfocused; Text, HintText and MultiLine pass straight through to the inner
 * controls.
 */
using System;
using System.Windows.Forms;

namespace gupr {
    public partial class SelfTitledTextBox : UserControl {
        public SelfTitledTextBox() {
            InitializeComponent();
        }
        
        private void SelfTitledTextBox_Enter(object sender, EventArgs e) {
            hintLabel.Visible = false;
        }

        private void SelfTitledTextBox_Leave(object sender, EventArgs e) {
            // Any non-empty text hides the hint here, even whitespace only, whereas the Text
            // setter trims before deciding.
            hintLabel.Visible = (edit.Text == string.Empty);
        }

        public string HintText {
            get {
                return hintLabel.Text;
            }
            set {
                hintLabel.Text = value;
            }
        }

        public override string Text {
            get {
                return edit.Text;
            }
            set {
                edit.Text = value;
                hintLabel.Visible = (edit.Text.Trim() == string.Empty);
            }
        }

        public bool MultiLine {
            get {
                return edit.Multiline;
            }
            set {
                edit.Multiline = value;
            }
        }

        private void hintLabel_Click(object sender, EventArgs e) {
			hintLabel.Visible = false;
            edit.Focus();
        }
    }
}
