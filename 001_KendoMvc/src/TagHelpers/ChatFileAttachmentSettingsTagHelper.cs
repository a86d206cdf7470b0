using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The file attachment settings of the Chat message box.
    /// Represents the <file-attachment> TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("file-attachment", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("restrictions", "icon")]
    [SuppressTagRendering]
    public class ChatFileAttachmentSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatFileAttachmentSettingsTagHelper"/>.
        /// </summary>
        public ChatFileAttachmentSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Processes asynchronously elements decorated with the <see cref="ChatFileAttachmentSettingsTagHelper"/>.
        /// </summary>
        /// <param name="context">The TagHelper context.</param>
        /// <param name="output">The TagHelper output.</param>
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The restrictions and icon children attach themselves to this helper through
            // AddSelfToParent. They fill in Restrictions and IconSettings before the parent chat
            // serializes this helper.
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If the enclosing chat helper is not registered in context.Items, this helper
            // attaches nowhere and its settings are dropped without an error.
            var parentType = typeof(ChatTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatTagHelper).FileAttachment = this;
            }
        }

        /// <summary>
        /// Serializes the Tag Helper options to a JSON object.
        /// </summary>
        /// <returns>A JSON object of type Dictionary of string and object.</returns>
        public Dictionary<string, object> Serialize()
        {
            var json = SerializeSettings();

            return json;
        }

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the file attachment button should be displayed.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>One of the available font icons.</summary>
        /// <remarks>Use "icon" when you have the name of a font icon that you can quickly assign as string. <br/>
        /// Usually you will assign the "icon" directly within the Tag Helper element. <br/>
        /// If you need to assign additional parameters to the icon, such as Size or Name, set "icon" to null and use "IconSettings" to set them. <br/>
        /// When you use "IconSettings" to set a font icon, you have to set its name as well. <br/>
        /// </remarks>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Sets the icon settings of the Chat file attachment.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatFileAttachmentIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Defines the fill mode of the file attachment button.
        /// </summary>
        public ButtonFillMode? FillMode { get; set; }

        /// <summary>
        /// Defines the border radius of the file attachment button.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Defines the size of the file attachment button.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Defines the color of the file attachment button.
        /// </summary>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether multiple files can be attached at once.
        /// </summary>
        public bool? Multiple { get; set; }

        /// <summary>
        /// Gets or sets the MIME types of files that the user can select.
        /// </summary>
        public string Accept { get; set; }

        /// <summary>
        /// Sets the restrictions of the Chat file attachment.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatFileAttachmentRestrictionsSettingsTagHelper Restrictions { get; set; }

        #endregion

        /// <summary>
        /// Serializes the child configuration to a dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            // The plain icon attribute takes precedence. IconSettings is used only when Icon is
            // null or empty. For example, icon="paperclip" together with an icon child sends just
            // "paperclip".
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconObject = IconSettings.Serialize();
                // An icon child with neither name nor variant serializes to an empty dictionary,
                // and no "icon" key is sent.
                if (iconObject.Any())
                {
                    json["icon"] = iconObject;
                }
            }

            if (FillMode.HasValue)
            {
                // Enum values go through Serialize() so the browser receives the widget's string
                // form, not the numeric enum value.
                json["fillMode"] = FillMode.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }

            if (Multiple.HasValue)
            {
                json["multiple"] = Multiple;
            }

            if (Accept.HasValue())
            {
                json["accept"] = Accept;
            }

            if (Restrictions != null)
            {
                var restrictionsObject = Restrictions.Serialize();
                // A restrictions tag with no usable attributes produces no "restrictions" key,
                // rather than an empty object.
                if (restrictionsObject.Any())
                {
                    json["restrictions"] = restrictionsObject;
                }
            }

            return json;
        }
    }
}
