/*
 * Checks that GroupPacks writes its group list to an ini file and reads it back unchanged, and how
 * its lookups behave for absent ids, names and files. Each test uses fresh folders from
 * TestSupport.
 */
using System.IO;
using FlickrNet;
using Xunit;

namespace gupr.Tests
{
    public class GroupPacksTests
    {
        [Fact]
        public void SaveThenLoad_KeepsEveryGroup_NamesWithSpacesAndCommasIncluded()
        {
            TestSupport.NewHome();
            GroupPacks saved = new GroupPacks();
            saved.allGroups = new Flickr("key", "secret").GroupPoolGetGroups();
            string file = Path.Combine(TestSupport.NewFolder(), "settings.ini");
            saved.Save(file);

            GroupPacks loaded = new GroupPacks();
            loaded.Load(file);
            Assert.Equal(3, loaded.allOfflineGroups.Count);
            Assert.Contains(loaded.allOfflineGroups, g => g.GroupName == "Cats, Dogs and Other Pets");
            for (int i = 0; i < 3; i++)
            {
                // The loop reads saved.allOfflineGroups after Save, so the comparison relies on
                // Save having filled that list from allGroups.
                OfflineGroup a = saved.allOfflineGroups[i];
                OfflineGroup b = loaded.allOfflineGroups[i];
                // Compares all six fields as one array, position by position, so the order of
                // groups must also survive the round trip.
                Assert.Equal(new object[] { a.GroupId, a.GroupName, a.NumberOfPhotos, a.Privacy, a.IsAdmin, a.GroupIconUrl },
                    new object[] { b.GroupId, b.GroupName, b.NumberOfPhotos, b.Privacy, b.IsAdmin, b.GroupIconUrl });
            }
            Assert.Contains(loaded.allOfflineGroups, g => g.IsAdmin == "1");
            // Assert.Same shows that the lookup returns the loaded object itself, found by an id
            // taken from the saved copy.
            Assert.Same(loaded.allOfflineGroups[1], loaded.GetGroupByID(saved.allOfflineGroups[1].GroupId));
        }

        [Fact]
        public void Lookups_GiveNullForWhatIsNotThere_AndAMissingFileLoadsNothing()
        {
            GroupPacks packs = new GroupPacks();
            // A file that does not exist loads without throwing and leaves the offline list empty.
            packs.Load(Path.Combine(TestSupport.NewFolder(), "none.ini"));
            Assert.Empty(packs.allOfflineGroups);
            packs.items.Add(new GroupPack { Name = "Weekend" });
            Assert.Null(packs.GetGroupByID("12@N00"));
            Assert.Null(packs.GetGroupPackByName("Holidays"));
            Assert.Equal("Weekend", packs.GetGroupPackByName("Weekend").Name);
        }
    }
}
