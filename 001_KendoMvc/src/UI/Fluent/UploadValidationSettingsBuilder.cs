/*
 * Sets the file checks of an upload by writing into the UploadValidationSettings this builder
 * wraps. Each setter returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the file checks of an upload.
    /// </summary>
    public class UploadValidationSettingsBuilder : IHideObjectMembers
    {
        private readonly UploadValidationSettings container;

        public UploadValidationSettingsBuilder(UploadValidationSettings settings)
        {
            container = settings;
        }

        public UploadValidationSettingsBuilder AllowedExtensions(string[] value)
        {
            // The array is stored by reference, not copied, so the caller's later changes to it
            // show up in the settings.
            container.AllowedExtensions = value;
            return this;
        }

        /// <summary>
        /// The minimum and maximum sizes are stored independently, and nothing here compares them.
        /// </summary>
        public UploadValidationSettingsBuilder MaxFileSize(double value)
        {
            container.MaxFileSize = value;
            return this;
        }

        public UploadValidationSettingsBuilder MinFileSize(double value)
        {
            container.MinFileSize = value;
            return this;
        }
    }
}
