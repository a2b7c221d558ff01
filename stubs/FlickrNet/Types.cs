// Stand-in for the FlickrNet library and the Flickr service, which cannot be had here.
// The data classes and enums that the stand-in client hands to its callers.
using System;

namespace FlickrNet
{
    #region Enums

    /// <summary>
    /// The permission asked for when the user approves a frob.
    /// </summary>
    public enum AuthLevel
    {
        Write
    }

    /// <summary>
    /// What an uploaded picture shows.
    /// </summary>
    public enum ContentType
    {
        None,
        Photo,
        Screenshot,
        Other
    }

    /// <summary>
    /// How safe an uploaded picture is for any viewer.
    /// </summary>
    public enum SafetyLevel
    {
        None,
        Safe,
        Moderate,
        Restricted
    }

    /// <summary>
    /// Whether a picture shows up in public searches.
    /// </summary>
    public enum HiddenFromSearch
    {
        None,
        Visible,
        Hidden
    }

    /// <summary>
    /// Who may comment on a photo.
    /// </summary>
    public enum PermissionComment
    {
        Everybody
    }

    /// <summary>
    /// Who may add notes and tags to a photo.
    /// </summary>
    public enum PermissionAddMeta
    {
        Everybody
    }

    #endregion

    #region Sign-in

    /// <summary>
    /// A token and the user it was issued for.
    /// </summary>
    public class Auth
    {
        /// <summary>The token to hand to later calls.</summary>
        public string Token { get; internal set; }

        /// <summary>The account the token belongs to.</summary>
        public AuthUser User { get; internal set; }
    }

    /// <summary>
    /// The user named by an <see cref="Auth"/>.
    /// </summary>
    public class AuthUser
    {
        public string UserId { get; internal set; }

        public string Username { get; internal set; }
    }

    #endregion

    #region People, groups and sets

    /// <summary>
    /// A user's profile.
    /// </summary>
    public class Person
    {
        public string UserId { get; internal set; }

        public string UserName { get; internal set; }

        public string RealName { get; internal set; }

        /// <summary>1 for a pro account, else 0.</summary>
        public int IsPro { get; internal set; }

        public Uri BuddyIconUrl { get; internal set; }

        public string PhotosUrl { get; internal set; }

        public PersonPhotosSummary PhotosSummary { get; internal set; }
    }

    /// <summary>
    /// Counts shown with a user's profile.
    /// </summary>
    public class PersonPhotosSummary
    {
        public int PhotoCount { get; internal set; }

        public int Views { get; internal set; }
    }

    /// <summary>
    /// A group the user belongs to.
    /// </summary>
    public class MemberGroupInfo
    {
        public string GroupId { get; internal set; }

        public string GroupName { get; internal set; }

        public long NumberOfPhotos { get; internal set; }

        public string Privacy { get; internal set; }

        public bool IsAdmin { get; internal set; }

        public string GroupIconUrl { get; internal set; }
    }

    /// <summary>
    /// The user's photo sets.
    /// </summary>
    public class Photosets
    {
        public Photoset[] PhotosetCollection { get; internal set; }
    }

    /// <summary>
    /// One photo set.
    /// </summary>
    public class Photoset
    {
        public string PhotosetId { get; set; }

        public string Title { get; set; }
    }

    #endregion

    #region Photos

    /// <summary>
    /// A photo on the service.
    /// </summary>
    public class Photo
    {
        public string WebUrl { get; set; }
    }

    /// <summary>
    /// Tells that a photo exists; the neighbours it would name are not kept here.
    /// </summary>
    public class Context
    {
    }

    /// <summary>
    /// Raised while an upload's bytes are read, and once more when they are all sent.
    /// </summary>
    public class UploadProgressEventArgs : EventArgs
    {
        internal UploadProgressEventArgs(long bytes, bool uploadComplete)
        {
            Bytes = bytes;
            UploadComplete = uploadComplete;
        }

        /// <summary>Bytes sent so far.</summary>
        public long Bytes { get; private set; }

        /// <summary>True on the last event of an upload.</summary>
        public bool UploadComplete { get; private set; }
    }

    /// <summary>
    /// An error answer of the service.
    /// </summary>
    public class FlickrException : Exception
    {
        public FlickrException(string message)
            : base(message)
        {
        }
    }

    #endregion
}
