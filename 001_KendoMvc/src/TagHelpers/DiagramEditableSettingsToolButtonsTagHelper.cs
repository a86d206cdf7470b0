/*
 * Gathers the button elements of a diagram tool into a list and gives that list to the enclosing
 * tool helper as its Buttons. Each button child adds itself to this collection, and Buttons
 * exposes the same list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("buttons", ParentTag = "tool")]
[RestrictChildren("button")]
    [SuppressTagRendering]
    public class DiagramEditableSettingsToolButtonsTagHelper : TagHelperCollectionBase<DiagramEditableSettingsToolButtonTagHelper>
    {
        /// <summary>
        /// Starts with an empty list, which the base type holds and which each button element
        /// appends to.
        /// </summary>
        public DiagramEditableSettingsToolButtonsTagHelper() : base(new List<DiagramEditableSettingsToolButtonTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsToolTagHelper);
            // Attaches to the enclosing tool element. A second buttons element under the same
            // tool replaces the first.
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableSettingsToolTagHelper)context.Items[parentKey];
                parent.Buttons = this;
            }
        }

        /// <summary>
        /// Returns the base type's list itself rather than a copy, so changes through this property
        /// affect what the tool helper later reads.
        /// </summary>
        public IList<DiagramEditableSettingsToolButtonTagHelper> Buttons
        {
            get { return InternalRef; }
        }
    }
}
