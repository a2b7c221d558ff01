/*
 * Wraps a display string together with any object so it can be added to a WinForms list control.
 * Each class's ToString returns its text, and list controls show an item's ToString.
 */
using System.Windows.Forms;

namespace MidaDor.ListSelector
{
    public class SelectorItem
    {
        public string text;
        public string description;
        public object obj;
        public bool selected;
        
        public SelectorItem(string aText, object aObj)
        {
            text = aText;
            obj = aObj;
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class PackListItem
    {
        public object obj;
        public string Text;
        
        public PackListItem(object aObject, string text)
        {
            obj = aObject;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }

    }

}
