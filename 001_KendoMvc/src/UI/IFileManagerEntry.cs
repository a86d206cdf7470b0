namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// Defines the configuration of a file manager entry.
    /// </summary>
    public interface IFileManagerEntry
    {
        /// <summary>
        /// Gets the file or directory name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets the file size.
        /// </summary>
        long Size { get; set; }

        /// <summary>
        /// Gets the file or directory path.
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// Gets the extension.
        /// </summary>
        string Extension { get; set; }

        /// <summary>
        /// Gets the IsDirectory.
        /// </summary>
        bool IsDirectory { get; set; }

        /// <summary>
        /// Indicates whether the entry has directories.
        /// </summary>
        bool HasDirectories { get; set; }

        /// <summary>
        /// Gets the creation date of the current file.
        /// </summary>
        DateTime Created { get; set; }

        /// <summary>
        /// Gets the creation time of the current file in coordinated universal time (UTC).
        /// </summary>
        DateTime CreatedUtc { get; set; }

        /// <summary>
        /// Gets the last modified date of the current file.
        /// </summary>
        DateTime Modified { get; set; }

        /// <summary>
        /// Gets the last modified time in coordinated universal time (UTC).
        /// </summary>
        DateTime ModifiedUtc { get; set; }
    }
}
