/*
 * Describes one entry of the scheduler's resources list and adds itself to the enclosing resources
 * tag helper. An icon child can fill IconSettings. Serialize emits a dictionary holding only the
 * options that were set, with the bound items under "dataSource". The scheduler collects these
 * dictionaries, in tag order, into its "resources" list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One resource of the scheduler: the field of the events it binds and the items it offers.
    /// </summary>
    [HtmlTargetElement("resource", ParentTag = "resources", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class SchedulerResourceTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerResourcesTagHelper);

            // Add appends, so the order of the resource tags in markup becomes the order of the
            // serialized list.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerResourcesTagHelper).Add(this);
            }
        }

        public string Field { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerResourceIconSettingsTagHelper IconSettings { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The explicit lowercase names replace the kebab-case attribute name Razor would otherwise
        /// derive, so markup writes datacolorfield.
        /// </summary>
        [HtmlAttributeName("datacolorfield")]
        public string DataColorField { get; set; }

        [HtmlAttributeName("datatextfield")]
        public string DataTextField { get; set; }

        [HtmlAttributeName("datavaluefield")]
        public string DataValueField { get; set; }

        public bool? Multiple { get; set; }

        public bool? ValuePrimitive { get; set; }

        /// <summary>
        /// The items of the resource, written as its data source.
        /// </summary>
        public IEnumerable BindTo { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Any non-null enumerable is written as-is, including an empty one; only null leaves
            // out "dataSource".
            if (BindTo != null)
            {
                settings["dataSource"] = BindTo;
            }

            if (DataColorField.HasValue())
            {
                settings["dataColorField"] = DataColorField;
            }

            if (DataTextField.HasValue())
            {
                settings["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                settings["dataValueField"] = DataValueField;
            }

            if (Field.HasValue())
            {
                settings["field"] = Field;
            }

            // The icon child is included only when its dictionary has entries.
            var icon = IconSettings?.Serialize();
            if (icon != null && icon.Count > 0)
            {
                settings["icon"] = icon;
            }

            // Multiple and ValuePrimitive are nullable, so false is emitted when given and nothing
            // is emitted when unset.
            if (Multiple.HasValue)
            {
                settings["multiple"] = Multiple;
            }

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (ValuePrimitive.HasValue)
            {
                settings["valuePrimitive"] = ValuePrimitive;
            }

            return settings;
        }
    }
}
