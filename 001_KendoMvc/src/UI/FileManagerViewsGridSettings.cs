namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the Grid settings of the FileManager.
    /// </summary>
    public class FileManagerViewsGridSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerViewsGridSettings"/> class.
        /// </summary>
        public FileManagerViewsGridSettings()
        {
            // Columns starts empty and must stay non-null, because Serialize calls ToJson on it
            // directly.
            Columns = new List<FileManagerViewsGridSettingsColumn>();
        }
        
        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        public List<FileManagerViewsGridSettingsColumn> Columns { get; set; }
    
        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // With no columns the key is omitted, which leaves the grid view's columns to the
            // widget.
            var columnsJson = Columns.ToJson();
            if (columnsJson.Any())
            {
                json["columns"] = columnsJson;
            }
        }
    }
}
