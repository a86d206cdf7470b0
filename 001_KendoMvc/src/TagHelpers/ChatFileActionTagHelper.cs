namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// The TagHelper for configuring a chat file action.
    /// </summary>
    [RestrictChildren("icon")]
    [HtmlTargetElement("file-action", ParentTag = "file-actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChatFileActionTagHelper : TagHelperCollectionItemBase
    {
        #region Ctor
        /// <summary>
        /// Creates a new instance of the <see cref="ChatFileActionTagHelper"/> class.
        /// </summary>
        public ChatFileActionTagHelper()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Asynchronously executes the tag helper with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        /// <returns>A System.Threading.Tasks.Task that on completion updates the output which will be rendered in the View.</returns>
        /// <seealso cref="Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.ProcessAsync"/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the component to its desired position in the widget tag helper.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Add appends, so actions keep the order their tags appear in. Repeated names are not
            // checked here.
            var parentTagHelperType = typeof(ChatFileActionsTagHelper);
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ChatFileActionsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Serializes the current settings instance into a dictionary.
        /// </summary>
        /// <returns>A dictionary containing the serialized data of the current settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Defines the action icon.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// The TagHelper for configuring icon settings within chat file actions.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatFileActionIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// A unique name that will be added as class name to each action generated and which could be used to distinguish different file actions.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The text of the action.
        /// </summary>
        public string Text { get; set; }

        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A non-empty icon attribute takes precedence, and a child icon tag is then ignored
            // entirely. The "icon" key holds either a string or a nested dictionary depending on
            // which was used.
            if (Icon.HasValue()) result["icon"] = Icon;
            else if (IconSettings != null)
            {
                var iconData = IconSettings.Serialize();
                // A child icon tag with no settings adds no "icon" key at all.
                if (iconData.Any())
                {
                    result["icon"] = iconData;
                }
            }

            // The name is written as given. Nothing here checks that it is unique among the
            // actions.
            if (Name.HasValue()) result["name"] = Name;

            if (Text.HasValue()) result["text"] = Text;

            return result;
        }

        #endregion
    }
}
