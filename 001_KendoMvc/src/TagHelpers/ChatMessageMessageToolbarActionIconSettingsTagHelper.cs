using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The chat message message toolbar action icon settings.
    /// Represents the &lt;icon&gt; TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "message-toolbar-action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChatMessageMessageToolbarActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatMessageMessageToolbarActionIconSettingsTagHelper"/>.
        /// </summary>
        public ChatMessageMessageToolbarActionIconSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Initializes the Tag Helper with specific <see cref="TagHelperContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> which should be used to initialize the element.</param>
        public override void Init(TagHelperContext context)
        {
            // Registering in the context before base.Init keeps this helper discoverable by type,
            // matching the other helpers in this set.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Processes the end &lt;icon&gt; tag.
        /// If it does not have an end tag then clears the content.
        /// </summary>
        /// <param name="context">The context of the current tag.</param>
        /// <param name="output">The output of the current tag.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child content is awaited first so any nested helpers complete before the base
            // processing suppresses this tag's output.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This sets IconSettings on the toolbar action registered in context.Items and is
            // ignored when no such parent exists.
            var parentType = typeof(ChatMessageSettingsMessageToolbarActionTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatMessageSettingsMessageToolbarActionTagHelper).IconSettings = this;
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
        /// <para>Sets the name of the icon. </para>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the icon variant.
        /// This property controls the icon glyph.
        /// </summary>
        public IconVariant? Variant { get; set; }

        #endregion

        /// <summary>
        /// Serializes the child configuration to a dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            // Only non-empty values are sent. If both are missing, the parent toolbar action
            // leaves out "icon".
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }

            return json;
        }
    }
}
