using System.Drawing;

namespace MediaUploader
{
    /// <summary>
    /// The contract a plug-in in the plug-ins folder implements to upload the program's videos
    /// and photos; PluginLoader creates every public type that implements it.
    /// </summary>
    public interface IMediaUploader
    {
        /// <summary>
        /// Uploader Code
        /// </summary>
        string UploaderID { get; }

        /// <summary>
        /// Uploader name
        /// </summary>
        string UploaderName { get; }

        /// <summary>
        /// Uploader icon
        /// </summary>
        Image GetUploaderIcon { get; }

        bool SupportsPhotos { get; }

        bool SupportsVideos { get; }

        /// <summary>
        /// Configure the uploader
        /// </summary>
        void ConfigureDialog();

        bool UploadPhoto(string fileName, string title, string tags, string description, bool ispublic, out string photoId, out string url);

        bool UploadVideo(string fileName, string title, string tags, string description, bool ispublic, out string videoId, out string url);
    }
}
