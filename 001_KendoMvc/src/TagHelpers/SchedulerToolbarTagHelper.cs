/*
 * Represents a single named button in the scheduler toolbar, written as scheduler-toolbar-button
 * inside the toolbar element. It adds itself to the SchedulerToolbarsTagHelper stored in
 * context.Items, and Serialize emits only its name.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Kendo SchedulerToolbarTagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("scheduler-toolbar-button", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class SchedulerToolbarTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Sets the text of the component.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarTagHelper"/> class.
        /// </summary>
        public SchedulerToolbarTagHelper()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If the enclosing toolbar has not stored itself under this key, the button is dropped
            // without error.
            var key = typeof(SchedulerToolbarsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerToolbarsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // The name key is added only when Name has a value, so an unnamed button serializes to
            // an empty dictionary.
            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            return settings;
        }
    }
}
