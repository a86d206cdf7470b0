/*
 * Adds the initial files of an upload. Each Add appends a new UploadFile to the list given to the
 * constructor and returns a builder for it, so files keep call order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the files an upload lists initially.
    /// </summary>
    public class UploadFileFactory : IHideObjectMembers
    {
        private readonly List<UploadFile> container;

        public UploadFileFactory(List<UploadFile> container)
        {
            this.container = container;
        }

        public UploadFileBuilder Add()
        {
            // The file is added to the list before its builder is returned, so a file that is
            // never configured stays in the list with default values.
            var file = new UploadFile();
            container.Add(file);
            return new UploadFileBuilder(file);
        }
    }
}
