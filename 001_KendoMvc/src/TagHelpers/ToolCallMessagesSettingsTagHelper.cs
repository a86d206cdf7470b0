namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the &lt;kendo:messages&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-toolcall", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("states")]
    [SuppressTagRendering]
    public class ToolCallMessagesSettingsTagHelper : TagHelperChildBase
    {
        public ToolCallMessagesSettingsTagHelper()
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
            // Child tags are processed first, so the nested states element can attach itself to
            // this instance before the parent tool call reads it.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to the parent context.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ToolCallTagHelper);

            // Without an enclosing kendo-toolcall in the context, nothing is attached, so these
            // messages are silently dropped.
            if (context.Items.ContainsKey(type))
            {
                var tagHelper = (context.Items[type] as ToolCallTagHelper);

                tagHelper.Messages = this;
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
        /// Gets or sets the state message settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ToolCallMessagesStatesSettingsTagHelper States
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the approve action label.
        /// </summary>
        public string Approve
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the reject action label.
        /// </summary>
        public string Reject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the parameters section label.
        /// </summary>
        public string ParametersLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the result section label.
        /// </summary>
        public string ResultLabel
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only non-empty values are written, so the client keeps its own defaults for any
            // label left unset.
            var settings = new Dictionary<string, object>();

            if (States != null)
            {
                // A states element with no values set serializes to an empty dictionary and is
                // omitted, rather than sent as an empty object.
                var innerValue = States.Serialize();

                if (innerValue.Any())
                {
                    settings["states"] = innerValue;
                }
            }

            // HasValue skips both null and empty labels, so an empty attribute cannot blank out
            // the client's default text.
            if (Approve.HasValue())
            {
                settings["approve"] = Approve;
            }

            if (Reject.HasValue())
            {
                settings["reject"] = Reject;
            }

            if (ParametersLabel.HasValue())
            {
                settings["parametersLabel"] = ParametersLabel;
            }

            if (ResultLabel.HasValue())
            {
                settings["resultLabel"] = ResultLabel;
            }

            return settings;
        }
    }
}
