namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Extensions;
    
    /// <summary>
    /// Represents the FileManager messages views settings.
    /// </summary>
    public class FileManagerMessagesViewsSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerMessagesViewsSettings"/> class.
        /// </summary>
        public FileManagerMessagesViewsSettings()
        { }
        
        /// <summary>
        /// Gets or sets the placeholder of the file name in the address bar.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/name property.
        /// </summary>
        public string NameField { get; set; }
        
        /// <summary>
        /// Gets or sets the placeholder of the the file size in the address bar.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/size property.
        /// </summary>
        public string SizeField { get; set; }
        
        /// <summary>
        /// Gets or sets the placeholder of the the file extension in the address bar.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/type property.
        /// </summary>
        public string TypeField { get; set; }
        
        /// <summary>
        /// Gets or sets the placeholder of the the file modified date in the address bar.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/dateModified property.
        /// </summary>
        public string DateModifiedField { get; set; }
        
        /// <summary>
        /// Gets or sets the placeholder of the the file created date in the address bar.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/dateCreated property.
        /// </summary>
        public string DateCreatedField { get; set; }
        
        /// <summary>
        /// Gets or sets the placeholder of the the files.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/items property.
        /// </summary>
        public string Items { get; set; }
        
        /// <summary>
        /// Gets or sets the placeholder of the the ListView footer number of items message.
        /// If this option is left undefined, it will be rendered as a value
        /// of the global <see cref="FileManagerMessagesSettings"/> options through the messages/listViewLabel property.
        /// </summary>
        public string ListViewLabel { get; set; }
    
        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each placeholder is written only when set. An unset one leaves its key out, so the
            // widget falls back to the global message named in the property comment instead of
            // receiving an empty text.
            if (NameField.HasValue())
            {
                // Keys are the camel-cased client option names. Renaming a key here means the
                // widget no longer picks up that text, and nothing reports the mismatch.
                json["nameField"] = NameField;
            }
            if (SizeField.HasValue())
            {
                json["sizeField"] = SizeField;
            }
            if (TypeField.HasValue())
            {
                json["typeField"] = TypeField;
            }
            if (DateModifiedField.HasValue())
            {
                json["dateModifiedField"] = DateModifiedField;
            }
            if (DateCreatedField.HasValue())
            {
                json["dateCreatedField"] = DateCreatedField;
            }
            // Items and ListViewLabel follow the same omit-when-unset rule. They are not column
            // captions, though: ListViewLabel carries the ListView footer item-count message.
            if (Items.HasValue())
            {
                json["items"] = Items;
            }
            if (ListViewLabel.HasValue())
            {
                json["listViewLabel"] = ListViewLabel;
            }
        }
    }
}
