namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the FileManager views settings.
    /// </summary>
    public class FileManagerViewsSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerViewsSettings"/> class.
        /// </summary>
        public FileManagerViewsSettings()
        {
            // All three views are created here because Serialize calls ToJson on each of them
            // without a null check.
            Grid = new FileManagerViewsGridSettings();
            Tree = new FileManagerViewsTreeSettings();
            List = new FileManagerViewsListSettings();
        }
        
        /// <summary>
        /// Gets or sets the Grid settings.
        /// </summary>
        public FileManagerViewsGridSettings Grid { get; set; }
        
        /// <summary>
        /// Gets or sets the TreeView settings.
        /// </summary>
        public FileManagerViewsTreeSettings Tree { get; set; }

        /// <summary>
        /// Gets or sets the ListView settings.
        /// </summary>
        public FileManagerViewsListSettings List { get; set; }

        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // A view with no options adds no key, so the browser receives only the views that were
            // actually configured.
            var grid = Grid.ToJson();
            if (grid.Any())
            {
                json["grid"] = grid;
            }
            
            var tree = Tree.ToJson();
            if (tree.Any())
            {
                json["tree"] = tree;
            }

            var list = List.ToJson();
            if (list.Any())
            {
                json["list"] = list;
            }
        }
    }
}
