/*
 * Describes one chat message action written as a message-action tag and turns it into the option
 * dictionary sent for that action. Init puts the item in the context so its icon child can reach
 * it. ProcessAsync runs that child before the base processing. AddSelfToParent appends the item to
 * the enclosing message-actions collection, whose items the chat serializes one by one.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents a &lt;message-action&gt; item of the chat's &lt;message-actions&gt; tag.
    /// </summary>
    [HtmlTargetElement("message-action", ParentTag = "message-actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class ChatMessageActionTagHelper : TagHelperCollectionItemBase
    {
        public ChatMessageActionTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            // The icon child finds this item by its type.
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first runs the nested icon tag while this item is in the
            // context, so whatever it fills in is in place before the base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChatMessageActionsTagHelper);
            // The parent is looked up under its type key. Without an enclosing message-actions
            // entry the item is added nowhere and so never serialized.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatMessageActionsTagHelper).Add(this);
            }
        }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public ChatMessageActionIconSettingsTagHelper IconSettings { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// The icon attribute wins over the icon tag; unset values are left out.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            // Example: icon="pencil" together with an icon tag gives just "icon": "pencil". An
            // icon tag whose settings serialize to an empty dictionary adds no icon key at all.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var icon = IconSettings.Serialize();
                if (icon.Any())
                {
                    json["icon"] = icon;
                }
            }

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
