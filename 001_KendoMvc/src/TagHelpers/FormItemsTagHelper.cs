namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;form-items&gt; collection: the items of a form, or of a group item when nested in a
    /// &lt;form-item&gt;.
    /// </summary>
    [HtmlTargetElement("form-items", ParentTag = "kendo-form")]
    [HtmlTargetElement("form-items", ParentTag = "form-item")]
    [RestrictChildren("form-item")]
    [SuppressTagRendering]
    public class FormItemsTagHelper : TagHelperCollectionBase<FormItemTagHelper>
    {
        public FormItemsTagHelper() : base(new List<FormItemTagHelper>())
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A group item encloses the collection more closely than the form does.
            if (context.Items.TryGetValue(typeof(FormItemTagHelper), out var item))
            {
                (item as FormItemTagHelper).Items = this;
            }
            else if (context.Items.TryGetValue(typeof(FormTagHelper), out var form))
            {
                (form as FormTagHelper).Items = this;
            }
        }
    }
}
