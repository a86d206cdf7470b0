/*
 * Gathers the column elements nested in a multicolumncombobox-columns element into one collection
 * and assigns that collection to the enclosing MultiColumnComboBoxTagHelper as its Columns.
 * Columns exposes the base class's internal list.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Tag Helper wrapper for <see cref="Kendo.Mvc.UI.Fluent.MultiColumnComboBoxColumnFactory"/>
    /// </summary>
    [HtmlTargetElement("multicolumncombobox-columns", ParentTag = "kendo-multicolumncombobox")]
    [HtmlTargetElement("multicolumncombobox-columns", ParentTag = "multicolumncombobox-editor")]
    [RestrictChildren("column")]
    [SuppressTagRendering]
    public class MultiColumnComboBoxColumnsTagHelper : TagHelperCollectionBase<MultiColumnComboBoxColumnTagHelper>
    {
        /// <summary>
        /// Each instance passes a new, empty list to the base collection.
        /// </summary>
        public MultiColumnComboBoxColumnsTagHelper()
            : base(new List<MultiColumnComboBoxColumnTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up in context.Items with the MultiColumnComboBoxTagHelper type
            // as the key.
            var parentType = typeof(MultiColumnComboBoxTagHelper);
            // If no entry exists under that key, the collection is not attached to any parent.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MultiColumnComboBoxTagHelper).Columns = this;
            }
        }

        /// <summary>
        /// Gets the internal column collection.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnsTagHelper.\?:Columns</code><para>From <code>Kendo.Mvc.UI.Fluent.MultiColumnComboBoxColumnFactory</code></para></value>
        public IList<MultiColumnComboBoxColumnTagHelper> Columns { get { return InternalRef; } }
    }
}
