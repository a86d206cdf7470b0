/*
 * Holds the settings of one checkbox written as a kendo-checkboxgroup-item tag and turns them into
 * a CheckBoxGroupItem for the group widget. AddSelfToParent appends the item to the enclosing
 * items collection, and CheckBoxGroupTagHelper later calls ToItem on each one.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A &lt;kendo-checkboxgroup-item&gt;: one box of the group, as the HTML helper's
    /// CheckBoxGroupItem.
    /// </summary>
    [HtmlTargetElement("kendo-checkboxgroup-item", ParentTag = "kendo-checkboxgroup-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class CheckBoxGroupItemTagHelper : TagHelperCollectionItemBase
    {
        public string CssClass { get; set; }

        public bool? Enabled { get; set; }

        public bool? Encoded { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no kendo-checkboxgroup-items entry in the context, the item is not added and is
            // never rendered.
            if (context.Items.TryGetValue(typeof(CheckBoxGroupItemsTagHelper), out var items))
            {
                (items as CheckBoxGroupItemsTagHelper).Add(this);
            }
        }

        public CheckBoxGroupItem ToItem()
        {
            // Values are copied as they are, so unset attributes stay null on the item.
            return new CheckBoxGroupItem { CssClass = CssClass, Enabled = Enabled, Encoded = Encoded, Label = Label, Value = Value };
        }
    }
}
