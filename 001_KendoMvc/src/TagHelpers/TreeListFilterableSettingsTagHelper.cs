/*
 * Gathers the filtering options of a tree list and turns them into a dictionary for its parent
 * tree list helper. Processing the tag links it into the tree list helper's Filterable property,
 * and the messages and operators child tags fill in Messages and Operators in the same way.
 * SerializeSettings then combines the scalar options with the children's nested dictionaries.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("filterable", ParentTag = "kendo-treelist", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("treelist-filterable-messages", "treelist-filterable-operators")]
    [SuppressTagRendering]
    public class TreeListFilterableSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TreeListTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TreeListTagHelper).Filterable = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Enabled { get; set; }

        public bool? Extra { get; set; }

        [HtmlAttributeNotBound]
        public TreeListFilterableMessagesSettingsTagHelper Messages { get; set; }

        public string Mode { get; set; }

        [HtmlAttributeNotBound]
        public TreeListFilterableOperatorsSettingsTagHelper Operators { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new();
            // The nullable type separates an unset attribute from an explicit false, and only a
            // set value, true or false, is written.
            if (Extra != null) result["extra"] = Extra;

            if (Messages != null)
            {
                Dictionary<string, object> subSerialization = Messages.Serialize();
                if (subSerialization.Any())
                {
                    result["messages"] = subSerialization;
                }
            }
            if (Mode?.HasValue() == true) result["mode"] = Mode;

            // Nested dictionaries are added only when non-empty; for example, an operators tag
            // whose children all set nothing yields no operators key.
            if (Operators != null)
            {
                Dictionary<string, object> subSerialization = Operators.Serialize();
                if (subSerialization.Any())
                {
                    result["operators"] = subSerialization;
                }
            }

            return result;
        }
    }
}
