namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the messages settings of the <see cref="Breadcrumb" />.
    /// </summary>
    public class BreadcrumbMessagesSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BreadcrumbMessagesSettings" /> class.
        /// </summary>
        public BreadcrumbMessagesSettings()
        {
        }

        /// <summary>
        /// Specifies the localization of the Breadcrumb title attribute (tooltip) for the root item.
        /// Usually used in tooltip navigation.
        /// </summary>
        public string RootTitle { get; set; }

        /// <inheritdoc />
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Only a non-empty RootTitle is written. When it is absent the key is omitted and the
            // client uses its own title.
            if (RootTitle.HasValue())
            {
                json["rootTitle"] = RootTitle;
            }
        }
    }
}
