/*
 * Collects the form-field child entries into a list and hands that collection to the enclosing
 * element. The smart paste button serializes it into its formFields setting, but only when the
 * list has at least one entry. The list starts empty in the constructor, and each child form-field
 * adds itself to it through its own AddSelfToParent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the &lt;grid&gt; schema of the data payload
    /// </summary>
    [HtmlTargetElement("form-fields", ParentTag = "kendo-smartpastebutton")]
    [HtmlTargetElement("form-fields", ParentTag = "form-smart-paste")]
    [RestrictChildren("form-field")]
    [SuppressTagRendering]
    
    public class SmartPasteButtonFormFieldsTagHelper : TagHelperCollectionBase<SmartPasteButtonFormFieldTagHelper>
    {
        public SmartPasteButtonFormFieldsTagHelper() : base(new List<SmartPasteButtonFormFieldTagHelper>())
        {           
        }

        public async override Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            // Both parent checks run independently, so the collection attaches to a
            // kendo-smartpastebutton, a form-smart-paste, or both if both are registered in
            // context.Items. With neither present it is stored nowhere and its fields are dropped.
            Type typeofParent = typeof(SmartPasteButtonTagHelper);

            if (context.Items.ContainsKey(typeofParent))
            {
                (context.Items[typeofParent] as SmartPasteButtonTagHelper).FormFields = this;
            }

            Type typeofParent2 = typeof(FormSmartPasteTagHelper);
            if (context.Items.ContainsKey(typeofParent2))
            {
                (context.Items[typeofParent2] as FormSmartPasteTagHelper).FormFields = this;
            }
        }
        /// <summary>
        /// Gets a list of <see cref="SmartPasteButtonFormFieldTagHelper"/> instances.
        /// </summary>
        public IList<SmartPasteButtonFormFieldTagHelper> FormFields
        {
            get { return InternalRef;  }
        }
    }
}
