using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the tag helper that configures the messages of the Kendo UI Switch.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-switch", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "switch-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SwitchMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The checked message.
        /// </summary>
        public string Checked { get; set; }

        /// <summary>
        /// The unchecked message.
        /// </summary>
        public string Unchecked { get; set; }

        /// <summary>
        /// Creates a new instance of the <see cref="SwitchMessagesSettingsTagHelper"/> class.
        /// </summary>
        public SwitchMessagesSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The tag attaches only when a SwitchTagHelper has been registered under its type key.
        /// Otherwise the messages are dropped without error. The entry under that key must be a
        /// SwitchTagHelper instance.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(SwitchTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SwitchTagHelper).Messages = this;
            }
        }

        /// <summary>
        /// This is the public entry point for the parent. It gives the same result as
        /// SerializeSettings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Only messages that pass HasValue are written under "checked" and "unchecked". When
        /// neither is set, the result is an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Checked.HasValue())
            {
                settings["checked"] = Checked;
            }

            if (Unchecked.HasValue())
            {
                settings["unchecked"] = Unchecked;
            }

            return settings;
        }
    }
}
