/*
 * Gathers the field-column and value-column children of a kendo-propertygrid columns tag and
 * attaches itself to the property grid helper as its Columns. Each child sets one of the two
 * not-bound properties, and SerializeSettings nests each child's dictionary under "fieldColumn" or
 * "valueColumn". A missing child, or one that serialized to nothing, leaves its key out, so
 * columns with no widths set produce an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("columns", ParentTag = "kendo-propertygrid", TagStructure=TagStructure.NormalOrSelfClosing)]
	[RestrictChildren("field-column", "value-column")]
    [SuppressTagRendering]
    public class PropertyGridColumnsSettingsTagHelper
        : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public PropertyGridColumnsFieldColumnSettingsTagHelper FieldColumn { get; set; }
        [HtmlAttributeNotBound]
        public PropertyGridColumnsValueColumnSettingsTagHelper ValueColumn { get; set; }

        public PropertyGridColumnsSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The property grid helper is found only when it is stored in context.Items under its own
        /// type; otherwise this instance is not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(PropertyGridTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as PropertyGridTagHelper).Columns = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var resultDictionary = new Dictionary<string, object>();

            // Example: a field-column with width 150 and no value-column yields { fieldColumn: {
            // width: 150 } } with no valueColumn key.
            if (this.FieldColumn != null)
            {
                var fieldColumn = this.FieldColumn.Serialize();
                if (fieldColumn.Any())
    			{
    				resultDictionary["fieldColumn"] = fieldColumn;
    			}
            }
            if (this.ValueColumn != null)
            {
                var valueColumn = this.ValueColumn.Serialize();
                if (valueColumn.Any())
    			{
    				resultDictionary["valueColumn"] = valueColumn;
    			}
            }

            return resultDictionary;
        }
    }
}
