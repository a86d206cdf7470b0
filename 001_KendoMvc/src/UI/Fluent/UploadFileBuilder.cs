/*
 * Sets the name, extension and size of one file that an upload lists at start. Each value is
 * written straight into the UploadFile this builder wraps, and each setter returns this builder
 * for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures an initial file of an upload.
    /// </summary>
    public class UploadFileBuilder : IHideObjectMembers
    {
        private readonly UploadFile container;

        public UploadFileBuilder(UploadFile settings)
        {
            container = settings;
        }

        public UploadFileBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public UploadFileBuilder Extension(string value)
        {
            container.Extension = value;
            return this;
        }

        /// <summary>
        /// Size is a long and is stored as passed, with no unit conversion.
        /// </summary>
        public UploadFileBuilder Size(long value)
        {
            container.Size = value;
            return this;
        }
    }
}
