using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the scheduler view settings TagHelper of Kendo Scheduler component.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("editable", ParentTag = "view", TagStructure = TagStructure.WithoutEndTag)]
    public class SchedulerViewEditableSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerViewEditableSettingsTagHelper"/> class.
        /// </summary>
        public SchedulerViewEditableSettingsTagHelper() : base()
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
            // Attaches to the enclosing view. Assignment means a second editable tag in the same
            // view replaces the first, and without a view entry the settings are dropped.
            var key = typeof(SchedulerViewTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerViewTagHelper).Editable = this;
            }
        }

        /// <summary>
        /// Serializes the scheduler view settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the enabled option.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets the create option.
        /// </summary>
        public bool? Create { get; set; }

        /// <summary>
        /// Sets the destroy option.
        /// </summary>
        public bool? Destroy { get; set; }

        /// <summary>
        /// Sets the update option.
        /// </summary>
        public bool? Update { get; set; }

        /// <summary>
        /// Only options that were set are written. An explicit false is kept, which differs from
        /// leaving the option unset. For example, Create = false with Update and Destroy unset
        /// yields { "create": false }. With nothing set, the result is an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Create != null)
            {
                settings["create"] = Create;
            }

            if (Destroy != null)
            {
                settings["destroy"] = Destroy;
            }

            if (Update != null)
            {
                settings["update"] = Update;
            }

            return settings;
        }
    }
}
