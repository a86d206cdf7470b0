using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The restrictions of the Chat FileAttachment.
    /// Represents the <restrictions> TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("restrictions", ParentTag = "file-attachment", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChatFileAttachmentRestrictionsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatFileAttachmentRestrictionsSettingsTagHelper"/>.
        /// </summary>
        public ChatFileAttachmentRestrictionsSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Processes asynchronously elements decorated with the <see cref="ChatFileAttachmentRestrictionsSettingsTagHelper"/>.
        /// </summary>
        /// <param name="context">The TagHelper context.</param>
        /// <param name="output">The TagHelper output.</param>
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Restrictions have no child tags, so the base processing is all this element needs.
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by its exact type, so this only attaches under a registered
            // file-attachment helper. Without one it is silently ignored.
            var parentType = typeof(ChatFileAttachmentSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatFileAttachmentSettingsTagHelper).Restrictions = this;
            }
        }

        /// <summary>
        /// Serializes the Tag Helper options to a JSON object.
        /// </summary>
        /// <returns>A JSON object of type Dictionary of string and object.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Serialize and SerializeSettings return the same dictionary. Serialize is the public
            // entry the parent calls.
            var json = SerializeSettings();

            return json;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the file extensions that can be attached.
        /// </summary>
        public string[] AllowedExtensions { get; set; }

        /// <summary>
        /// Gets or sets the maximum file size for uploaded files.
        /// </summary>
        public double? MaxFileSize { get; set; }

        /// <summary>
        /// Gets or sets the minimum file size for uploaded files.
        /// </summary>
        public double? MinFileSize { get; set; }

        #endregion

        /// <summary>
        /// Serializes the child configuration to a dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            // A null or empty extension list is left out entirely rather than sent as an empty
            // array.
            if (AllowedExtensions != null && AllowedExtensions.Any())
            {
                json["allowedExtensions"] = AllowedExtensions;
            }

            // Both limits are sent as given, with no unit conversion and no check that the minimum
            // is below the maximum.
            if (MaxFileSize.HasValue)
            {
                json["maxFileSize"] = MaxFileSize;
            }

            if (MinFileSize.HasValue)
            {
                json["minFileSize"] = MinFileSize;
            }

            return json;
        }
    }
}
