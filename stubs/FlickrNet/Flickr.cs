// Stand-in for the FlickrNet library and the Flickr service, which cannot be had here.
// The client answers every call from the account kept by AccountStore.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FlickrNet
{
    /// <summary>
    /// Client of the stand-in service. Sign-in approves every frob it issued; the calls that
    /// change the account need a token issued for a frob.
    /// </summary>
    public class Flickr
    {
        #region Fields

        private const int ChunkSize = 8192;

        private readonly string apiKey;

        #endregion

        #region Construction

        /// <summary>
        /// A client without a token, enough for sign-in and reading.
        /// </summary>
        public Flickr(string apiKey, string sharedSecret)
            : this(apiKey, sharedSecret, null)
        {
        }

        /// <summary>
        /// A client that sends the given token.
        /// </summary>
        public Flickr(string apiKey, string sharedSecret, string authToken)
        {
            this.apiKey = apiKey;
            AuthToken = authToken;
        }

        #endregion

        #region Upload progress

        /// <summary>
        /// Handler of <see cref="OnUploadProgress"/>.
        /// </summary>
        public delegate void UploadProgressHandler(object sender, UploadProgressEventArgs e);

        /// <summary>
        /// Raised after each chunk of an upload or replacement, and once more at its end.
        /// </summary>
        public event UploadProgressHandler OnUploadProgress;

        #endregion

        #region Sign-in

        /// <summary>
        /// The token sent with each call.
        /// </summary>
        public string AuthToken { get; set; }

        /// <summary>
        /// True when the token is one the service issued.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                string token = AuthToken;
                return AccountStore.Read(account => IsRecorded(account, "tokens", token));
            }
        }

        /// <summary>
        /// Issues and records a new frob.
        /// </summary>
        public string AuthGetFrob()
        {
            return AccountStore.Change(account =>
            {
                string frob = NewSecret();
                AccountStore.List(account, "frobs").Add(new XElement("frob", new XAttribute("value", frob)));
                return frob;
            });
        }

        /// <summary>
        /// The page where the user would approve the frob for that permission.
        /// </summary>
        public string AuthCalcUrl(string frob, AuthLevel level)
        {
            return "http://www.flickr.com/services/auth/?api_key=" + Uri.EscapeDataString(apiKey ?? "")
                + "&perms=" + level.ToString().ToLowerInvariant() + "&frob=" + Uri.EscapeDataString(frob ?? "");
        }

        /// <summary>
        /// Exchanges an issued frob for a new token of the account's user.
        /// </summary>
        public Auth AuthGetToken(string frob)
        {
            return AccountStore.Change(account =>
            {
                if (!IsRecorded(account, "frobs", frob))
                {
                    throw new FlickrException("Invalid frob (108)");
                }
                string token = NewSecret();
                AccountStore.List(account, "tokens").Add(new XElement("token", new XAttribute("value", token)));
                return MakeAuth(account, token);
            });
        }

        /// <summary>
        /// Tells who an issued token belongs to.
        /// </summary>
        public Auth AuthCheckToken(string token)
        {
            return AccountStore.Read(account =>
            {
                if (!IsRecorded(account, "tokens", token))
                {
                    throw new FlickrException("Invalid auth token (98)");
                }
                return MakeAuth(account, token);
            });
        }

        #endregion

        #region People, groups and sets

        /// <summary>
        /// The user's profile; the photo count counts the stored photos.
        /// </summary>
        public Person PeopleGetInfo(string userId)
        {
            return AccountStore.Read(account =>
            {
                XElement user = FindUser(account, userId);
                return new Person
                {
                    UserId = (string)user.Attribute("id"),
                    UserName = (string)user.Attribute("userName"),
                    RealName = (string)user.Attribute("realName"),
                    IsPro = (int?)user.Attribute("isPro") ?? 0,
                    BuddyIconUrl = AccountStore.IconUri((string)user.Attribute("buddyIcon")),
                    PhotosUrl = (string)user.Attribute("photosUrl"),
                    PhotosSummary = new PersonPhotosSummary
                    {
                        PhotoCount = AccountStore.List(account, "photos").Elements("photo").Count(),
                        Views = (int?)user.Attribute("views") ?? 0
                    }
                };
            });
        }

        /// <summary>
        /// The groups the user belongs to.
        /// </summary>
        public MemberGroupInfo[] GroupPoolGetGroups()
        {
            return AccountStore.Read(account => AccountStore.List(account, "groups").Elements("group")
                .Select(g => new MemberGroupInfo
                {
                    GroupId = (string)g.Attribute("id"),
                    GroupName = (string)g.Attribute("name"),
                    NumberOfPhotos = (long?)g.Attribute("photos") ?? 0,
                    Privacy = (string)g.Attribute("privacy"),
                    IsAdmin = (bool?)g.Attribute("isAdmin") ?? false,
                    GroupIconUrl = (string)g.Attribute("iconUrl")
                })
                .ToArray());
        }

        /// <summary>
        /// The user's photo sets.
        /// </summary>
        public Photosets PhotosetsGetList(string userId)
        {
            return AccountStore.Read(account =>
            {
                FindUser(account, userId);
                return new Photosets
                {
                    PhotosetCollection = AccountStore.List(account, "sets").Elements("set")
                        .Select(s => MakePhotoset(s))
                        .ToArray()
                };
            });
        }

        /// <summary>
        /// Makes a new set that holds its primary photo.
        /// </summary>
        public Photoset PhotosetsCreate(string title, string description, string primaryPhotoId)
        {
            return ChangeAccount(account =>
            {
                FindPhoto(account, primaryPhotoId);
                XElement set = new XElement("set",
                    new XAttribute("id", AccountStore.NewId(account)),
                    new XAttribute("title", title ?? ""),
                    new XAttribute("description", description ?? ""),
                    new XAttribute("primary", primaryPhotoId),
                    new XElement("photo", new XAttribute("id", primaryPhotoId)));
                AccountStore.List(account, "sets").Add(set);
                return MakePhotoset(set);
            });
        }

        /// <summary>
        /// Adds a photo to a set; a photo already there stays there once.
        /// </summary>
        public void PhotosetsAddPhoto(string photosetId, string photoId)
        {
            ChangeAccount(account =>
            {
                XElement set = AccountStore.List(account, "sets").Elements("set")
                    .FirstOrDefault(s => (string)s.Attribute("id") == photosetId);
                if (set == null)
                {
                    throw new FlickrException("Photoset not found (1)");
                }
                FindPhoto(account, photoId);
                return AddOnce(set, photoId);
            });
        }

        /// <summary>
        /// Adds a photo to the pool of one of the user's groups; a photo already there stays there
        /// once.
        /// </summary>
        public bool GroupPoolAdd(string photoId, string groupId)
        {
            return ChangeAccount(account =>
            {
                FindPhoto(account, photoId);
                XElement group = AccountStore.List(account, "groups").Elements("group")
                    .FirstOrDefault(g => (string)g.Attribute("id") == groupId);
                if (group == null)
                {
                    throw new FlickrException("Group not found (1)");
                }
                if (AddOnce(group, photoId))
                {
                    group.SetAttributeValue("photos", ((long?)group.Attribute("photos") ?? 0) + 1);
                }
                return true;
            });
        }

        #endregion

        #region Photos

        /// <summary>
        /// Stores the stream's bytes as a new photo and returns its id.
        /// </summary>
        public string UploadPicture(Stream stream, string title, string description, string tags,
            int isPublic, int isFamily, int isFriend, ContentType contentType, SafetyLevel safetyLevel,
            HiddenFromSearch hiddenFromSearch)
        {
            RequireToken();
            byte[] bytes = ReadWithProgress(stream);
            string photoId = ChangeAccount(account =>
            {
                string id = AccountStore.NewId(account);
                File.WriteAllBytes(AccountStore.PhotoPath(id), bytes);
                AccountStore.List(account, "photos").Add(new XElement("photo",
                    new XAttribute("id", id),
                    new XAttribute("title", title ?? ""),
                    new XAttribute("description", description ?? ""),
                    new XAttribute("tags", tags ?? ""),
                    new XAttribute("isPublic", isPublic),
                    new XAttribute("isFriend", isFriend),
                    new XAttribute("isFamily", isFamily),
                    new XAttribute("contentType", contentType),
                    new XAttribute("safetyLevel", safetyLevel),
                    new XAttribute("hiddenFromSearch", hiddenFromSearch)));
                return id;
            });
            RaiseProgress(bytes.Length, true);
            return photoId;
        }

        /// <summary>
        /// Replaces a stored photo's bytes and returns its id.
        /// </summary>
        public string ReplacePicture(Stream stream, string photoId)
        {
            RequireToken();
            byte[] bytes = ReadWithProgress(stream);
            ChangeAccount(account =>
            {
                FindPhoto(account, photoId);
                File.WriteAllBytes(AccountStore.PhotoPath(photoId), bytes);
                return photoId;
            });
            RaiseProgress(bytes.Length, true);
            return photoId;
        }

        /// <summary>
        /// A context for a stored photo, null for an id that is not stored.
        /// </summary>
        public Context PhotosGetContext(string photoId)
        {
            return AccountStore.Read(account => FindPhotoOrNull(account, photoId) == null ? null : new Context());
        }

        /// <summary>
        /// Sets a photo's title and description.
        /// </summary>
        public void PhotosSetMeta(string photoId, string title, string description)
        {
            ChangeAccount(account =>
            {
                XElement photo = FindPhoto(account, photoId);
                photo.SetAttributeValue("title", title ?? "");
                photo.SetAttributeValue("description", description ?? "");
                return photo;
            });
        }

        /// <summary>
        /// Sets a photo's tags.
        /// </summary>
        public void PhotosSetTags(string photoId, string tags)
        {
            ChangeAccount(account =>
            {
                XElement photo = FindPhoto(account, photoId);
                photo.SetAttributeValue("tags", tags ?? "");
                return photo;
            });
        }

        /// <summary>
        /// Sets whether a photo shows up in public searches.
        /// </summary>
        public void PhotosSetSafetyLevel(string photoId, HiddenFromSearch hiddenFromSearch)
        {
            ChangeAccount(account =>
            {
                XElement photo = FindPhoto(account, photoId);
                photo.SetAttributeValue("hiddenFromSearch", hiddenFromSearch);
                return photo;
            });
        }

        /// <summary>
        /// Sets who may see, comment on and add notes to a photo.
        /// </summary>
        public void PhotosSetPerms(string photoId, bool isPublic, bool isFriend, bool isFamily,
            PermissionComment permComment, PermissionAddMeta permAddMeta)
        {
            ChangeAccount(account =>
            {
                XElement photo = FindPhoto(account, photoId);
                photo.SetAttributeValue("isPublic", isPublic ? 1 : 0);
                photo.SetAttributeValue("isFriend", isFriend ? 1 : 0);
                photo.SetAttributeValue("isFamily", isFamily ? 1 : 0);
                photo.SetAttributeValue("permComment", permComment);
                photo.SetAttributeValue("permAddMeta", permAddMeta);
                return photo;
            });
        }

        /// <summary>
        /// Adds a comment to a photo and returns the comment's id.
        /// </summary>
        public string PhotosCommentsAddComment(string photoId, string commentText)
        {
            return ChangeAccount(account =>
            {
                XElement photo = FindPhoto(account, photoId);
                string id = AccountStore.NewId(account);
                photo.Add(new XElement("comment", new XAttribute("id", id), commentText ?? ""));
                return id;
            });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Runs a change of the account after checking that this client holds an issued token.
        /// </summary>
        private T ChangeAccount<T>(Func<XElement, T> change)
        {
            string token = AuthToken;
            return AccountStore.Change(account =>
            {
                if (!IsRecorded(account, "tokens", token))
                {
                    throw new FlickrException("Insufficient permissions: write access needs an auth token (99)");
                }
                return change(account);
            });
        }

        private void RequireToken()
        {
            if (!IsAuthenticated)
            {
                throw new FlickrException("Insufficient permissions: write access needs an auth token (99)");
            }
        }

        /// <summary>
        /// Reads the stream to its end, raising progress after each chunk.
        /// </summary>
        private byte[] ReadWithProgress(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            MemoryStream bytes = new MemoryStream();
            byte[] buffer = new byte[ChunkSize];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                bytes.Write(buffer, 0, read);
                RaiseProgress(bytes.Length, false);
            }
            return bytes.ToArray();
        }

        private void RaiseProgress(long bytes, bool complete)
        {
            UploadProgressHandler handler = OnUploadProgress;
            if (handler != null)
            {
                handler(this, new UploadProgressEventArgs(bytes, complete));
            }
        }

        private static bool IsRecorded(XElement account, string listName, string value)
        {
            return !string.IsNullOrEmpty(value)
                && AccountStore.List(account, listName).Elements().Any(e => (string)e.Attribute("value") == value);
        }

        private static bool AddOnce(XElement owner, string photoId)
        {
            if (owner.Elements("photo").Any(p => (string)p.Attribute("id") == photoId))
            {
                return false;
            }
            owner.Add(new XElement("photo", new XAttribute("id", photoId)));
            return true;
        }

        private static XElement FindUser(XElement account, string userId)
        {
            XElement user = account.Element("user");
            if (user == null || (string)user.Attribute("id") != userId)
            {
                throw new FlickrException("User not found (1)");
            }
            return user;
        }

        private static XElement FindPhotoOrNull(XElement account, string photoId)
        {
            return AccountStore.List(account, "photos").Elements("photo")
                .FirstOrDefault(p => (string)p.Attribute("id") == photoId);
        }

        private static XElement FindPhoto(XElement account, string photoId)
        {
            XElement photo = FindPhotoOrNull(account, photoId);
            if (photo == null)
            {
                throw new FlickrException("Photo not found (1)");
            }
            return photo;
        }

        private static Auth MakeAuth(XElement account, string token)
        {
            XElement user = account.Element("user");
            return new Auth
            {
                Token = token,
                User = new AuthUser
                {
                    UserId = (string)user.Attribute("id"),
                    Username = (string)user.Attribute("userName")
                }
            };
        }

        private static Photoset MakePhotoset(XElement set)
        {
            return new Photoset
            {
                PhotosetId = (string)set.Attribute("id"),
                Title = (string)set.Attribute("title")
            };
        }

        private static string NewSecret()
        {
            return Guid.NewGuid().ToString("N");
        }

        #endregion
    }
}
