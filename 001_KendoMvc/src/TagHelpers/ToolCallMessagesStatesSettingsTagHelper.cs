using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the &lt;kendo:states&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("states", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToolCallMessagesStatesSettingsTagHelper : TagHelperChildBase
    {
        public ToolCallMessagesStatesSettingsTagHelper()
        {
        }

        /// <summary>
        /// Initializes the <see cref="TagHelper"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Renders the HTML.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base class runs, keeping the same order as the
            // other nested elements, even though this tag is declared without an end tag.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to the parent context.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ToolCallMessagesSettingsTagHelper);

            // The states element attaches only to an enclosing messages element; used anywhere
            // else it has no effect.
            if (context.Items.ContainsKey(type))
            {
                var tagHelper = (context.Items[type] as ToolCallMessagesSettingsTagHelper);

                tagHelper.States = this;
            }
        }

        /// <summary>
        /// Serializes the current instance.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Label shown while the tool call is in the active state.
        /// </summary>
        public string Active
        {
            get;
            set;
        }

        public string Completed
        {
            get;
            set;
        }

        public string AwaitingApproval
        {
            get;
            set;
        }

        public string Error
        {
            get;
            set;
        }

        /// <summary>
        /// Each state label is sent only when set; with none set the result is empty and the
        /// messages element leaves out "states".
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Active.HasValue())
            {
                settings["active"] = Active;
            }

            if (Completed.HasValue())
            {
                settings["completed"] = Completed;
            }

            if (AwaitingApproval.HasValue())
            {
                settings["awaitingApproval"] = AwaitingApproval;
            }

            if (Error.HasValue())
            {
                settings["error"] = Error;
            }

            return settings;
        }
    }
}
