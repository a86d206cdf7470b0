/*
 * Supplies the ChartWizard window title message. AddSelfToParent assigns this instance to the
 * Window property of the messages helper found in context.Items. That helper's SerializeSettings
 * calls Serialize and writes a "window" key only when the returned dictionary has entries, so an
 * unset Title leaves the key out entirely.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard window messages configuration.
    /// </summary>
    [HtmlTargetElement("window", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesWindowSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardMessagesWindowSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a messages helper registered under its type, the title is never attached.
            if (context.Items.ContainsKey(typeof(ChartWizardMessagesSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardMessagesSettingsTagHelper)] as ChartWizardMessagesSettingsTagHelper).Window = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the title of the window.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Returns a single "title" entry when HasValue() accepts Title, and an empty dictionary
        /// otherwise.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Title
            if (this.Title.HasValue())
            {
                result["title"] = this.Title;
            }
            return result;
        }
    }
}
