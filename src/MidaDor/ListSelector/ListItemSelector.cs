/*
 * Moves items between two owner-drawn lists: clicking an item in Source appends it to Selection
 * and sets its selected flag, clicking it in Selection removes it and clears the flag, and both
 * lists paint from each SelectorItem's text and flag. Search text and saved packs select many
 * items at once through SelectByText and SelectByName, which both end in SelectByIndex. Packs are
 * root nodes of the outside tree whose child nodes name selected items, and cbPackName lists those
 * roots. A right-click stores the clicked list in the context menu's Tag so the tag commands know
 * which list to read, and they write into tagTextBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gupr;

namespace MidaDor.ListSelector
{
    public partial class ListItemSelector : UserControl 
    {
        /// <summary>
        /// Assigned from outside; the pack methods read and write its root nodes, and
        /// UpdateComboBoxFromTree and the pack selection paths use it without a null check, so it
        /// must be set before packs are used.
        /// </summary>
        public TreeView tree;
        /// <summary>
        /// Assigned from outside and optional; the tag commands do nothing while it is null.
        /// </summary>
        public TextBox tagTextBox;

        //======================================================

        public List<object> Items = new List<object>();

        public ListItemSelector()
        {
            InitializeComponent();

            this.DoubleBuffered = true; 
        }

        private void ListItemSelector_Load(object sender, EventArgs e)
        {
        }

        public string fItemName = "";

        /// <summary>
        /// Setting this relabels the control for one kind of item; for example "Group" gives label1
        /// "Add to Groups : " and btnCreateNew "SUBSCRIBE GROUPs", since only the name is
        /// upper-cased before the lowercase "s".
        /// </summary>
        [DescriptionAttribute("Type of item selected")]
        public string ItemName
        {
            get
            {
                return fItemName;
            }
            set
            {
                fItemName = value;
                this.label1.Text  = "Add to " + fItemName + "s : "; 
                this.label3.Text = "You haven't selected any " + fItemName + "s";
                this.btnDeletePack.Text = "Delete " + fItemName + " pack";
                this.btnDeletePack.ToolTipText = this.btnDeletePack.Text;
                this.btnRemoveSelected.ToolTipText = "Unselect all " + fItemName + "s";
                this.btnSavePack.ToolTipText= "Save " + fItemName + " pack";

                // Only "Group" and "Set" change btnCreateNew and the pack controls' visibility;
                // any other value leaves them as they were before.
                if (fItemName == "Group")
                {
                    this.btnCreateNew.Text = "SUBSCRIBE " + fItemName.ToUpper() + "s";
                    this.btnCreateNew.ToolTipText = this.btnCreateNew.Text;
                    this.cbPackName.Visible = true;
                    this.btnSavePack.Visible = true;
                    this.btnDeletePack.Visible = true;
                    this.btnUnsubscribeSelected.Visible = true;

                }

                // Sets have no packs, so the pack combo and its buttons are hidden.
                if (fItemName == "Set")
                {
                    this.btnCreateNew.Text = "CREATE NEW " + fItemName.ToUpper() + "...";
                    this.btnCreateNew.ToolTipText = this.btnCreateNew.Text;
                    this.cbPackName.Visible = false;
                    this.btnSavePack.Visible = false;
                    this.btnDeletePack.Visible = false;
                    this.btnUnsubscribeSelected.Visible = false;

                }




            }
        }




        //======================================DRAW ITEM===========================

        private void Source_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The list raises DrawItem with index -1 when it has no item to draw, so there is
            // nothing to paint.
            if (e.Index == -1) return;

            Font itemFont;
            string f = "";
            SelectorItem item = (Source.Items[e.Index] as SelectorItem);
            // Text starting with "@new_" is drawn bold with the marker removed; Replace strips
            // every occurrence of it, not only the leading one.
            bool markered = item.text.StartsWith("@new_");

            f = item.text;
            if (markered)
            {
                f = f.Replace("@new_", "");
                itemFont = new Font(Source.Font, FontStyle.Bold);
            }
            else
            {
                itemFont = Source.Font;
            }

            e.Graphics.FillRectangle(new SolidBrush(Source.BackColor), e.Bounds);
            Brush fg = new SolidBrush(Source.ForeColor);
            PointF pt;
            Image img;
            // Text starts 18 pixels in, leaving room for the icon drawn at the left edge.
            pt = new PointF(e.Bounds.Left + 18, e.Bounds.Top);

            // An item already in Selection is greyed and drawn without the plus image, so the user
            // sees it cannot be added again.
            if (item.selected == true)
            {
                fg = Brushes.LightGray;
            }
            else
            {
                img = images.Images[0];
                e.Graphics.DrawImage(img, new System.Drawing.Point(e.Bounds.Left, e.Bounds.Top));
            }

            e.Graphics.DrawString(f, itemFont, fg, pt);
        }

        /// <summary>
        /// A click on empty space leaves SelectedIndex at -1, which SelectByIndex ignores.
        /// </summary>
        private void Source_Click(object sender, EventArgs e)
        {
            SelectByIndex(Source.SelectedIndex);
        }

        /// <summary>
        /// label3 carries the "You haven't selected any ..." text and is shown only while Selection
        /// is empty; every path that changes Selection calls this afterwards.
        /// </summary>
        private void ShowEmptySelection()
        {
            if (Selection.Items.Count == 0)
            {
                label3.Visible = true;
            }
            else
            {
                label3.Visible = false;
            }

        }

        private void Selection_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;

            Font itemFont;
            string f = "";
            SelectorItem item = (Selection.Items[e.Index] as SelectorItem);

            bool markered = item.text.StartsWith("@new_");

            f = item.text;
            if (markered)
            {
                f = f.Replace("@new_", "");
                // The bold font is built from Source's font, so both lists draw in the same face.
                itemFont = new Font(Source.Font, FontStyle.Bold);
            }
            else
            {
                itemFont = Source.Font;
            }

            e.Graphics.FillRectangle(new SolidBrush(Selection.BackColor), e.Bounds);
            SolidBrush fg = new SolidBrush(Selection.ForeColor);
            PointF pt;

            pt = new PointF(e.Bounds.Left + 18, e.Bounds.Top);

            // Every Selection row shows images[1] (keyed "del.bmp"), since clicking any row
            // removes it.
            Image img = images.Images[1];
            e.Graphics.DrawImage(img, new Point(e.Bounds.Left, e.Bounds.Top));

            e.Graphics.DrawString(f, itemFont, fg, pt);
        }


        //==========================================================================

        public void SelectByIndex(int index)
        {
            // Adds the Source item at index to Selection unless its selected flag is already set,
            // so an item never appears twice however many search or pack matches reach it.
            if (index == -1)
            {
                return;
            }

            SelectorItem activeItem = Source.Items[index] as SelectorItem;
            if (activeItem == null) return;

            int selectionIndex = -1;

            if (activeItem.selected == false)
            {
                // Add returns the new row's position, used below to repaint only that row; when
                // the item was already selected the index stays -1 and all of Selection is
                // repainted instead.
                selectionIndex = Selection.Items.Add(activeItem);
                activeItem.selected = true;
            }

            // Repainting the Source row switches it to the grey, icon-less look.
            Rectangle thisrect = Source.GetItemRectangle(index);
            Source.Invalidate(thisrect);

            if (selectionIndex != -1)
            {
                Rectangle thisrect2 = Selection.GetItemRectangle(selectionIndex);
                Selection.Invalidate(thisrect2);
            }
            else
            {
                Selection.Invalidate();
            }

            ShowEmptySelection();
        }

        private void Selection_Click(object sender, EventArgs e)
        {
            // Removes the clicked row from Selection and clears its flag so Source draws it as
            // addable again.
            if (Selection.SelectedIndex == -1) return;

            SelectorItem sel = Selection.Items[Selection.SelectedIndex] as SelectorItem;
            if (sel == null) return;

            sel.selected = false;

            Selection.Items.Remove(sel);

            // IndexOf finds the same object in Source; if it is not there, the whole Source list
            // is repainted.
            int index = Source.Items.IndexOf(sel);
            if (index != -1)
            {
                Rectangle thisrect1 = Source.GetItemRectangle(index);
                Source.Invalidate(thisrect1);
            }
            else
            {
                Source.Invalidate();
            }
            // After the removal the list's selected row may have changed, so that row is repainted
            // too.
            if (Selection.SelectedIndex != -1)
            {
                Rectangle thisrect2 = Selection.GetItemRectangle(Selection.SelectedIndex);
                Selection.Invalidate(thisrect2);
            }
            ShowEmptySelection();
        }

        internal void Clear()
        {
            // Empties both lists but does not reset the items' selected flags or label3.
            Source.Items.Clear();
            Selection.Items.Clear();
        }

        public void SelectSet(SelectorItem s)
        {
            // Looks the item up by IndexOf, so only an item held in Source is selected; anything
            // else is ignored.
            int sitem = Source.Items.IndexOf(s);
            if (sitem >= 0)
            {
                SelectByIndex(sitem);
            }
        }


        public void SelectByName(string name)
        {
            // Compares lowercased text for equality, so "nature" selects "Nature"; every matching
            // item is selected, not just the first.
            foreach (SelectorItem item in Source.Items)
            {
                if (item.text.ToLower() == name.ToLower())
                {
                    SelectSet(item);
                }
            }
        }

        public void UnselectAll()
        {
            // Clears every flag and Selection in one pass, then repaints Source so all rows regain
            // the plus image.
            foreach (SelectorItem item in Source.Items)
            {
                item.selected = false;
            }

            Selection.Items.Clear();
            Source.Invalidate();
            ShowEmptySelection();

            // Clearing the combo means the same pack can be chosen again and raise
            // SelectedIndexChanged; if this raises that event, the handler returns at once because
            // null is not a PackListItem.
            this.cbPackName.SelectedItem = null;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {

        }

        public void UpdateComboBoxFromTree()
        {
            // Rebuilds the combo from scratch with one PackListItem per root node, pairing the
            // node with its text.
            cbPackName.Items.Clear();
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Level == 0)
                {

                    PackListItem p = new PackListItem(node, node.Text);
                    cbPackName.Items.Add(p);
                }
            }
        }


        /// <summary>
        /// Returns the first root node whose text matches name ignoring case, or null when none
        /// does.
        /// </summary>
        private TreeNode NodeExists(string name)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Level == 0 && name.ToLower() == node.Text.ToLower())
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Saves Selection under the name typed or chosen in cbPackName, reusing an existing root
        /// node of that name or creating a new checked one plus its combo entry.
        /// </summary>
        private void SaveCurrentPack()
        {
            PackListItem p = null;
            
            if (tree == null) return;

            //if its already existing, just update it

            TreeNode tn = NodeExists(cbPackName.Text);

            if (tn == null)//new
            {
                tn = new TreeNode(cbPackName.Text);
                p = new PackListItem(tn, tn.Text);

                cbPackName.Items.Add(p);
                tree.Nodes.Add(tn);

                tn.Checked = true;
            }

            // The pack's old contents are replaced, not merged: one checked child per Selection
            // row, in Selection order.
            tn.Nodes.Clear();

            TreeNode set;
            foreach (SelectorItem item in Selection.Items)
            {
                set = new TreeNode(item.text);
                set.Checked = true;
                tn.Nodes.Add(set);
                
            }
            // Choosing the new entry raises SelectedIndexChanged, which re-selects the pack's
            // items by name; they are already in Selection, so SelectByIndex adds none of them
            // again.
            if (p != null)
            {
                cbPackName.SelectedItem = p;
            }


        }

        private void btnSavePack_Click(object sender, EventArgs e)
        {
            this.Focus();
            // Any exception from saving is caught and discarded, so the user gets no message.
            try
            {
                SaveCurrentPack();
            }
            catch
            {
            }
        }

        public void DeletePack()
        {
            // Answering No leaves tree and combo unchanged.
            if (MessageBox.Show("Are you sure you want to delete the entire Group Set?", "Delete Group Set", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            if (cbPackName.Items[cbPackName.SelectedIndex] is PackListItem)
            {
                int idx = cbPackName.SelectedIndex;
                if (idx < 0) return;

                PackListItem curpack = cbPackName.Items[idx] as PackListItem;
                if (curpack == null) return;

                TreeNode node = curpack.obj as TreeNode;

                // Removes the pack's root node from tree and its entry from the combo.
                tree.Nodes.Remove(node);
                cbPackName.Items.Remove(curpack);

                // Moves the combo to the entry before the deleted one, or to the new first entry
                // when the first was deleted; for example deleting index 2 selects index 1. That
                // change runs cbPackName_SelectedIndexChanged, adding the chosen pack's items to
                // Selection.
                if (idx > 0)
                {
                    cbPackName.SelectedIndex = idx - 1;
                }
                else if (cbPackName.Items.Count > 0)
                {
                    cbPackName.SelectedIndex = 0;
                }

            }
        }

        private void btnDeletePack_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a pack is chosen in the combo.
            if (cbPackName.SelectedItem == null) return;

            this.Focus();
            try
            {
                DeletePack();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Applies a chosen pack by selecting each Source item whose text matches one of the pack
        /// node's children; names with no matching item are skipped.
        /// </summary>
        private void cbPackName_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool addToSelection = true;

            // Plain strings such as the designer's sample entries are ignored; only PackListItem
            // entries carry a tree node.
            if (!(cbPackName.SelectedItem is PackListItem) ) return;

            //ctrl key held down, so replace the current selection
            if (ModifierKeys == Keys.Control)
            {
                addToSelection = false;
            }

            
            PackListItem selpack = cbPackName.SelectedItem as PackListItem;
            if (selpack == null) return;
            if (!(selpack.obj is TreeNode)) return;


            TreeNode tn = selpack.obj as TreeNode;

            if (!addToSelection)
            {
                UnselectAll();
            }

            foreach (TreeNode set in tn.Nodes)
            {
                string name = set.Text;
                SelectByName(name);
            }
        }

        private void btnRemoveSelected_Click(object sender, EventArgs e)
        {
            this.Focus();
            UnselectAll();
        }

        private void cbPackName_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Searches with searchBox's text, then selects all of it so the next typing replaces it.
        /// </summary>
        private void SelectBySearchBox(TextBox tb)
        {
            SelectByText(searchBox.Text);
            searchBox.SelectAll();
        }

        public void SelectByText(string text)
        {
            // Blank or whitespace-only text selects nothing; otherwise a trimmed, case-insensitive
            // substring match is used, so " cat " selects both "Cats" and "Wildcat".
            if (text.Trim() == string.Empty) return;

            foreach (SelectorItem item in Source.Items)
            {
                if (item.text.ToLower().Contains(text.Trim().ToLower()))
                {
                    SelectSet(item);
                }
            }

        }

        private void searchBox_Validated(object sender, EventArgs e)
        {

        }

        private void searchBox_Validating(object sender, CancelEventArgs e)
        {

        }

        private void searchBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 0x0D is the carriage return produced by Enter.
            if (e.KeyChar == '\x0D')
            {
                SelectBySearchBox(searchBox);
            }
            
        }

        private void searchBox_MouseLeave(object sender, EventArgs e)
        {

        }

        private void searchBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box runs the search again; items already selected are skipped, so this
            // adds only new matches.
            SelectBySearchBox(searchBox);
        }

        private void addToTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag holds the list that was right-clicked, set by the MouseUp handlers; its selected
            // row is the item under the pointer.
            if (tagTextBox != null && contextMenuStrip1.Tag != null && contextMenuStrip1.Tag is ListBox)
            {
                ListBox lb = (contextMenuStrip1.Tag as ListBox);
                SelectorItem si = lb.SelectedItem as SelectorItem;
                if (si == null) return;

                tagTextBox.Text = Global.AddTagsToString(tagTextBox.Text, si.text);
                // Focus hides the field's hint, and leaving the field stores the tags on the photos.
                tagTextBox.Focus();
            }

        }

        private void Selection_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void Source_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void Selection_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, and only over a row; clicking the row first
            // makes it the list's SelectedItem so the menu commands act on it.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int index = Selection.IndexFromPoint(e.Location);
                if (index == ListBox.NoMatches) return;

                Selection.SelectedItem = Selection.Items[index];

                // Recording the list in Tag lets the shared menu's handlers tell Selection from
                // Source.
                contextMenuStrip1.Tag = Selection;
                contextMenuStrip1.Show(Selection, e.Location);
            }
        }

        private void addAllWordsToTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddAllWordsToTags();

        }

        public void AddAllWordsToTags()
        {
            // If no list has been recorded in Tag yet, src is null and nothing happens.
            ListBox src = (contextMenuStrip1.Tag as ListBox);
            AddAllWordsFromListToTags(src);
        }


        public void AddAllWordsFromListToTags(ListBox src)
        {
            // Passes each item's text in list order to Global.AddTagsToString with the current
            // text box contents and keeps the result, then focuses the box.
            if (src == null || tagTextBox == null) return;

            foreach (SelectorItem item in src.Items)
            {
                tagTextBox.Text = Global.AddTagsToString(tagTextBox.Text, item.text);
            }
            tagTextBox.Focus();
        }
        /// <summary>
        /// Same combination as the overload above, but written into img.Tags instead of the text
        /// box, with no focus change and no tagTextBox check.
        /// </summary>
        public void AddAllWordsFromListToTags(ListBox src,ImageFile img)
        {
            if (src == null) return;

            foreach (SelectorItem item in src.Items)
            {
                img.Tags=Global.AddTagsToString(img.Tags, item.text);
            }
        }

        /// <summary>
        /// Does the same as Selection_MouseUp for the Source list.
        /// </summary>
        private void Source_MouseUp_1(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int index = Source.IndexFromPoint(e.Location);
                if (index == ListBox.NoMatches) return;

                Source.SelectedItem = Source.Items[index];

                contextMenuStrip1.Tag = Source;
                contextMenuStrip1.Show(Source, e.Location);
            }
        }

        private void navigateToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fItemName == "Group")
            {
            }
            if (fItemName == "Set")
            {
            }
        }

    }
}
