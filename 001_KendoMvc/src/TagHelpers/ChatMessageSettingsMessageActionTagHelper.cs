using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Chat settings message action item.
    /// Represents the <message-action> TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("message-action", ParentTag = "message-actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class ChatMessageSettingsMessageActionTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatMessageSettingsMessageActionTagHelper"/>.
        /// </summary>
        public ChatMessageSettingsMessageActionTagHelper() : base()
        {
        }

        /// <summary>
        /// Initializes the Tag Helper with specific <see cref="TagHelperContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> which should be used to initialize the element.</param>
        public override void Init(TagHelperContext context)
        {
            // Registering in the context first lets the nested icon helper find this action by
            // type and set IconSettings on it.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Processes the end <message-action> tag.
        /// If it does not have an end tag then clears the content.
        /// </summary>
        /// <param name="context">The context of the current tag.</param>
        /// <param name="output">The output of the current tag.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The icon child must run before this action is processed, so IconSettings is filled
            // in by the time the collection serializes it.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Each action is appended to the collection in document order, so the order of the
            // tags is the order the browser receives. Duplicate names are kept as separate
            // entries.
            var parentType = typeof(ChatMessageSettingsMessageActionsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatMessageSettingsMessageActionsTagHelper).Add(this);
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

        /// <summary>One of the available font icons.</summary>
        /// <remarks>Use "icon" when you have the name of a font icon that you can quickly assign as string. <br/>
        /// Usually you will assign the "icon" directly within the Tag Helper element. <br/>
        /// If you need to assign additional parameters to the icon, such as Size or Name, set "icon" to null and use "IconSettings" to set them. <br/>
        /// When you use "IconSettings" to set a font icon, you have to set its name as well. <br/>
        /// </remarks>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Sets the icon settings of the Chat message message action.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageMessageActionIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Sets the message action name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Determines the rendered message-action text value.
        /// </summary>
        public string Text { get; set; }

        #endregion

        /// <summary>
        /// Serializes the child configuration to a dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            // The icon attribute wins over the icon child. IconSettings is only consulted when
            // Icon is null or empty.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconObject = IconSettings.Serialize();
                if (iconObject.Any())
                {
                    json["icon"] = iconObject;
                }
            }

            // Name and text are optional. An action with neither still serializes, possibly as an
            // empty object.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            return json;
        }
    }
}
