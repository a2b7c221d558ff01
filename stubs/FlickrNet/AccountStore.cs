// Stand-in for the FlickrNet library and the Flickr service, which cannot be had here.
// The account the stand-in service holds lives in a folder, so that every run sees what the
// runs before it did.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace FlickrNet
{
    /// <summary>
    /// Keeps the account in a folder: account.xml holds the user, groups, sets, photo records,
    /// frobs and tokens, and photos/ holds each photo's bytes in a file named by its id. The
    /// folder is FLICKRNET_STUB_DIR, else FlickrNetStub under the local application data folder.
    /// An empty folder is seeded from the sample account embedded in this assembly.
    /// </summary>
    internal static class AccountStore
    {
        #region Fields

        private const string AccountFileName = "account.xml";
        private const string SampleAccountResource = "FlickrNet.Sample.account.xml";
        private const string SampleIconResource = "FlickrNet.Sample.buddyicon.png";

        private static readonly object Gate = new object();

        #endregion

        #region Folder

        /// <summary>
        /// The account folder, created when missing.
        /// </summary>
        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("FLICKRNET_STUB_DIR");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "FlickrNetStub");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The file that holds a photo's bytes.
        /// </summary>
        internal static string PhotoPath(string photoId)
        {
            string photos = Path.Combine(Folder, "photos");
            Directory.CreateDirectory(photos);
            return Path.Combine(photos, photoId);
        }

        /// <summary>
        /// The buddy icon's file as a file:// Uri, written again from the sample if it is gone.
        /// </summary>
        internal static Uri IconUri(string fileName)
        {
            string path = Path.Combine(Folder, fileName);
            if (!File.Exists(path))
            {
                WriteResource(SampleIconResource, path);
            }
            return new Uri(Path.GetFullPath(path));
        }

        #endregion

        #region Reading and changing

        /// <summary>
        /// Runs a query on the stored account.
        /// </summary>
        internal static T Read<T>(Func<XElement, T> query)
        {
            lock (Gate)
            {
                return query(Load().Root);
            }
        }

        /// <summary>
        /// Runs a change on the stored account and writes the account back at once. Nothing is
        /// written when the change throws.
        /// </summary>
        internal static T Change<T>(Func<XElement, T> change)
        {
            lock (Gate)
            {
                XDocument account = Load();
                T result = change(account.Root);
                account.Save(Path.Combine(Folder, AccountFileName));
                return result;
            }
        }

        /// <summary>
        /// The container element of that name under the account, added when missing.
        /// </summary>
        internal static XElement List(XElement account, string name)
        {
            XElement list = account.Element(name);
            if (list == null)
            {
                list = new XElement(name);
                account.Add(list);
            }
            return list;
        }

        /// <summary>
        /// A new id, unused by any photo, set or comment and by any stored photo file.
        /// </summary>
        internal static string NewId(XElement account)
        {
            long next = (long?)account.Attribute("nextId") ?? 1;
            while (true)
            {
                string id = next.ToString();
                next++;
                bool used = account.Descendants().Any(e => (string)e.Attribute("id") == id)
                    || File.Exists(PhotoPath(id));
                if (!used)
                {
                    account.SetAttributeValue("nextId", next);
                    return id;
                }
            }
        }

        #endregion

        #region Loading and seeding

        private static XDocument Load()
        {
            string path = Path.Combine(Folder, AccountFileName);
            if (!File.Exists(path))
            {
                XDocument sample;
                using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(SampleAccountResource))
                {
                    sample = XDocument.Load(s);
                }
                IconUri((string)sample.Root.Element("user").Attribute("buddyIcon"));
                sample.Save(path);
            }
            return XDocument.Load(path);
        }

        private static void WriteResource(string resourceName, string path)
        {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (FileStream f = File.Create(path))
            {
                s.CopyTo(f);
            }
        }

        #endregion
    }
}
