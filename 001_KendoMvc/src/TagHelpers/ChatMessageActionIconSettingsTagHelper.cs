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
    /// The chat message action icon settings.
    /// Represents the &lt;icon&gt; TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "message-action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChatMessageActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatMessageActionIconSettingsTagHelper"/>.
        /// </summary>
        public ChatMessageActionIconSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Initializes the Tag Helper with specific <see cref="TagHelperContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> which should be used to initialize the element.</param>
        public override void Init(TagHelperContext context)
        {
            // Registering in the context before base.Init lets any nested helper find this
            // instance by type. The same order is used by every helper here that can have
            // children.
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
            // Awaiting child content first runs any nested helpers before this helper finishes.
            // The base processing then clears the output, so nothing renders.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches to ChatMessageActionTagHelper only when that type is present in
            // context.Items. Otherwise the icon settings are discarded.
            var parentType = typeof(ChatMessageActionTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatMessageActionTagHelper).IconSettings = this;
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

            // Name and variant are each optional. If both are unset, the result is empty and the
            // owning action omits its "icon" key.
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
