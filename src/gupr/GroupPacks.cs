using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FlickrNet;

namespace gupr
{
    /// <summary>
    /// One of the account's groups as the group cache keeps it, so the Groups tab can list it
    /// before any log-in.
    /// </summary>
    public class OfflineGroup
    {
        public string GroupId = "";
        public string GroupName = "";
        public long NumberOfPhotos = 0;
        public string Privacy = "";
        /// <summary>
        /// "1" for a group the user administers, "0" otherwise.
        /// </summary>
        public string IsAdmin = "0";
        public string GroupIconUrl = "";
        /// <summary>
        /// The list item that shows this group; it is not stored.
        /// </summary>
        public ListViewItem tag = null;
    }

    /// <summary>
    /// A named list of group ids.
    /// </summary>
    public class GroupPack
    {
        public string Name = "";
        public List<string> GroupIDs = new List<string>();
    }

    /// <summary>
    /// The account's groups and the group packs. Save and Load keep the groups, one field a line
    /// after a count, as ImageFiles does for the photo list.
    /// </summary>
    public class GroupPacks
    {
        public List<OfflineGroup> allOfflineGroups = new List<OfflineGroup>();
        public List<GroupPack> items = new List<GroupPack>();
        private MemberGroupInfo[] fAllGroups;

        /// <summary>
        /// Setting the groups read on-line rebuilds allOfflineGroups in the same order.
        /// </summary>
        public MemberGroupInfo[] allGroups
        {
            get
            {
                return fAllGroups;
            }
            set
            {
                fAllGroups = value;
                allOfflineGroups.Clear();
                foreach (MemberGroupInfo g in value)
                {
                    OfflineGroup og = new OfflineGroup();
                    og.GroupId = g.GroupId;
                    og.GroupName = g.GroupName;
                    og.NumberOfPhotos = g.NumberOfPhotos;
                    og.Privacy = g.Privacy;
                    og.IsAdmin = g.IsAdmin ? "1" : "0";
                    og.GroupIconUrl = g.GroupIconUrl;
                    allOfflineGroups.Add(og);
                }
            }
        }

        /// <summary>
        /// Returns null when no pack has this name.
        /// </summary>
        public GroupPack GetGroupPackByName(string name)
        {
            foreach (GroupPack gp in items)
            {
                if (gp.Name == name)
                {
                    return gp;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no group has this id.
        /// </summary>
        public OfflineGroup GetGroupByID(string id)
        {
            foreach (OfflineGroup og in allOfflineGroups)
            {
                if (og.GroupId == id)
                {
                    return og;
                }
            }
            return null;
        }

        public void Save(string aFileName)
        {
            TextWriter f = new StreamWriter(aFileName, false);
            try
            {
                f.WriteLine(allOfflineGroups.Count.ToString());
                foreach (OfflineGroup og in allOfflineGroups)
                {
                    f.WriteLine(og.GroupId);
                    f.WriteLine(og.GroupName);
                    f.WriteLine(og.NumberOfPhotos.ToString());
                    f.WriteLine(og.Privacy);
                    f.WriteLine(og.IsAdmin);
                    f.WriteLine(og.GroupIconUrl);
                }
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// A missing file leaves the list empty, as on a first run.
        /// </summary>
        public void Load(string aFileName)
        {
            allOfflineGroups.Clear();
            if (!File.Exists(aFileName))
            {
                return;
            }
            TextReader f = new StreamReader(aFileName, true);
            try
            {
                int count = Convert.ToInt32(f.ReadLine());
                for (int i = 0; i < count; i++)
                {
                    OfflineGroup og = new OfflineGroup();
                    og.GroupId = f.ReadLine();
                    og.GroupName = f.ReadLine();
                    og.NumberOfPhotos = Convert.ToInt64(f.ReadLine());
                    og.Privacy = f.ReadLine();
                    og.IsAdmin = f.ReadLine();
                    og.GroupIconUrl = f.ReadLine();
                    allOfflineGroups.Add(og);
                }
            }
            finally
            {
                f.Close();
            }
        }
    }
}
