// A stand-in for the outside class Goheer.EXIF.EXIFextractor, which no registry here serves.
// It holds only the members gupr calls and reads and writes EXIF property items through
// System.Drawing. libgdiplus (Mono on Unix) hands over number values in the file's byte order
// rather than the machine's, so that order is read from the file.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Goheer.EXIF
{
    /// <summary>
    /// Reads an image's EXIF property items by name and writes text tags into a Bitmap.
    /// Enumerating it gives each property item's name and value as text, in the image's order.
    /// </summary>
    public class EXIFextractor : IEnumerable<KeyValuePair<string, string>>
    {
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>
        {
            { 0x010D, "Document Name" },
            { 0x010E, "Image Description" },
            { 0x010F, "Equip Make" },
            { 0x0110, "Equip Model" },
            { 0x0112, "Orientation" },
            { 0x011A, "X Resolution" },
            { 0x011B, "Y Resolution" },
            { 0x0128, "Resolution Unit" },
            { 0x0131, "Software" },
            { 0x0132, "Date Time" },
            { 0x013B, "Artist" },
            { 0x8298, "Copyright" },
            { 0x829A, "Exposure Time" },
            { 0x829D, "F-Number" },
            { 0x8822, "Exposure Program" },
            { 0x8827, "ISO Speed" },
            { 0x9003, "Date Time Original" },
            { 0x9004, "Date Time Digitized" },
            { 0x9209, "Flash" },
            { 0x920A, "Focal Length" },
        };

        private readonly Bitmap bitmap;
        private readonly PropertyItem[] fileItems;
        private readonly bool bigEndian;

        /// <summary>
        /// Loads the property items of the image file <paramref name="fileName"/>; the file is
        /// not kept open.
        /// </summary>
        /// <param name="fileName">Path of the image file.</param>
        /// <param name="separator">Accepted for the callers; not used.</param>
        /// <param name="extra">Accepted for the callers; not used.</param>
        public EXIFextractor(string fileName, string separator, string extra)
        {
            using (Image image = Image.FromFile(fileName))
            {
                fileItems = image.PropertyItems;
            }
            bigEndian = Environment.OSVersion.Platform != PlatformID.Win32NT && IsBigEndianExif(fileName);
        }

        /// <summary>
        /// Works on <paramref name="bmp"/> in memory: reads its current property items and
        /// <see cref="setTag"/> changes them.
        /// </summary>
        /// <param name="bmp">The Bitmap to read and change.</param>
        /// <param name="separator">Accepted for the callers; not used.</param>
        public EXIFextractor(ref Bitmap bmp, string separator)
        {
            bitmap = bmp;
        }

        /// <summary>
        /// Gets the value of the tag called <paramref name="name"/> (a name from the table, or
        /// "0x" and the hexadecimal id), or null when the image lacks it. ASCII gives a string,
        /// a single SHORT or LONG gives an integer, a single RATIONAL or SRATIONAL gives a double,
        /// several numbers give a comma-separated string, other types their bytes in hex.
        /// </summary>
        /// <param name="name">The tag name, e.g. "Equip Make" or "F-Number".</param>
        public object this[string name]
        {
            get
            {
                int id = IdOf(name);
                foreach (PropertyItem item in Items)
                {
                    if (item.Id == id)
                    {
                        return ValueOf(item);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Sets tag <paramref name="id"/> on the Bitmap to the ASCII text <paramref name="value"/>.
        /// </summary>
        /// <param name="id">The EXIF tag id, e.g. 0x010D.</param>
        /// <param name="value">The text; it is stored UTF-8 encoded and NUL-terminated.</param>
        public void setTag(int id, string value)
        {
            byte[] text = Encoding.UTF8.GetBytes(value ?? string.Empty);
            byte[] data = new byte[text.Length + 1];
            Array.Copy(text, data, text.Length);
            PropertyItem item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            item.Id = id;
            item.Type = 2;
            item.Len = data.Length;
            item.Value = data;
            bitmap.SetPropertyItem(item);
        }

        /// <summary>
        /// Returns each property item's name and value as text, in the image's order.
        /// </summary>
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            foreach (PropertyItem item in Items)
            {
                string name;
                if (!names.TryGetValue(item.Id, out name))
                {
                    name = "0x" + item.Id.ToString("X4");
                }
                string text = Convert.ToString(ValueOf(item), CultureInfo.InvariantCulture);
                yield return new KeyValuePair<string, string>(name, text);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private PropertyItem[] Items
        {
            get
            {
                return bitmap == null ? fileItems : bitmap.PropertyItems;
            }
        }

        // True when the file's EXIF block (a TIFF header, or "Exif\0\0" in a JPEG) is "MM".
        private static bool IsBigEndianExif(string fileName)
        {
            byte[] head = new byte[65536];
            int n;
            using (FileStream stream = File.OpenRead(fileName))
            {
                n = stream.Read(head, 0, head.Length);
            }
            if (n >= 2 && head[0] == 'M' && head[1] == 'M')
            {
                return true;
            }
            for (int i = 0; i + 8 <= n; i++)
            {
                if (head[i] == 'E' && head[i + 1] == 'x' && head[i + 2] == 'i' && head[i + 3] == 'f'
                    && head[i + 4] == 0 && head[i + 5] == 0)
                {
                    return head[i + 6] == 'M' && head[i + 7] == 'M';
                }
            }
            return false;
        }

        // Reads size bytes at offset as an unsigned number in the item's byte order.
        private uint Raw(byte[] v, int offset, int size)
        {
            uint result = 0;
            for (int i = 0; i < size; i++)
            {
                int at = bigEndian ? offset + i : offset + size - 1 - i;
                result = (result << 8) | v[at];
            }
            return result;
        }

        private static int IdOf(string name)
        {
            foreach (KeyValuePair<int, string> pair in names)
            {
                if (pair.Value == name)
                {
                    return pair.Key;
                }
            }
            int id;
            if (name != null && name.StartsWith("0x")
                && int.TryParse(name.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id))
            {
                return id;
            }
            return -1;
        }

        private object ValueOf(PropertyItem item)
        {
            byte[] v = item.Value ?? new byte[0];
            int len = Math.Min(item.Len, v.Length);
            switch (item.Type)
            {
                case 2:
                    int end = Array.IndexOf(v, (byte)0, 0, len);
                    return Encoding.UTF8.GetString(v, 0, end < 0 ? len : end);
                case 3:
                    return Numbers(len / 2, i => (ushort)Raw(v, i * 2, 2));
                case 4:
                    return Numbers(len / 4, i => Raw(v, i * 4, 4));
                case 9:
                    return Numbers(len / 4, i => (int)Raw(v, i * 4, 4));
                case 5:
                    return Numbers(len / 8, i => Ratio(Raw(v, i * 8, 4), Raw(v, i * 8 + 4, 4)));
                case 10:
                    return Numbers(len / 8, i => Ratio((int)Raw(v, i * 8, 4), (int)Raw(v, i * 8 + 4, 4)));
                default:
                    return BitConverter.ToString(v, 0, len);
            }
        }

        private static double Ratio(double numerator, double denominator)
        {
            return denominator == 0 ? 0 : numerator / denominator;
        }

        private static object Numbers(int count, Func<int, object> at)
        {
            if (count == 1)
            {
                return at(0);
            }
            string[] parts = new string[count];
            for (int i = 0; i < count; i++)
            {
                parts[i] = Convert.ToString(at(i), CultureInfo.InvariantCulture);
            }
            return string.Join(", ", parts);
        }
    }
}
