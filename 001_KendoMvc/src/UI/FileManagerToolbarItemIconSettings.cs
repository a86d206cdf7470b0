namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Extensions;

    /// <summary>
    /// Represents the Icon settings for a tool item.
    /// </summary>
    public class FileManagerToolbarItemIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerToolbarItemIconSettings"/> class.
        /// </summary>
        public FileManagerToolbarItemIconSettings()
        {
        }
        
        /// <summary>
        /// Gets or sets the name of the icon.
        /// Refer to the <b>Kendo Icons</b> section for a full list of available names for <c>icon</c>.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the icon variant. Can be flat or outline.
        /// </summary>
        public IconVariant? Variant { get; set; }
    
        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Name and Variant are independent. Either can be sent alone, and a missing one is
            // left to the widget.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
                        
            if (Variant.HasValue)
            {
                // The enum goes through its Serialize extension rather than being written as the
                // raw enum value.
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
