using System;

namespace gupr
{
    /// <summary>
    /// One line of the log list: its kind, which gives its colour, its text, and the object it
    /// tells of (a photo, a set or a group), or null.
    /// </summary>
    public class LogItem
    {
        public LogType Type;
        public string Text;
        public object Object;

        public LogItem(LogType aType, string aText, object aObj)
        {
            Type = aType;
            Text = aText;
            Object = aObj;
        }
    }
}
