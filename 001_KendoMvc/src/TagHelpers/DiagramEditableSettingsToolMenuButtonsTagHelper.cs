/*
 * Gathers menu-button elements of a diagram tool into a list and gives that list to the enclosing
 * tool helper as its MenuButtons. Each menu-button child adds itself here, and the MenuButtons
 * property exposes the list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("menu-buttons", ParentTag = "tool")]
[RestrictChildren("menu-button")]
    [SuppressTagRendering]
    public class DiagramEditableSettingsToolMenuButtonsTagHelper : TagHelperCollectionBase<DiagramEditableSettingsToolMenuButtonTagHelper>
    {
        /// <summary>
        /// Begins empty; the base type keeps the list, and each child entry appends to it.
        /// </summary>
        public DiagramEditableSettingsToolMenuButtonsTagHelper() : base(new List<DiagramEditableSettingsToolMenuButtonTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsToolTagHelper);
            // Attaches to the enclosing tool element. A later menu-buttons element replaces an
            // earlier one.
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableSettingsToolTagHelper)context.Items[parentKey];
                parent.MenuButtons = this;
            }
        }

        /// <summary>
        /// Returns the base type's own list, so the tool helper sees every entry that was added, in
        /// registration order.
        /// </summary>
        public IList<DiagramEditableSettingsToolMenuButtonTagHelper> MenuButtons
        {
            get { return InternalRef; }
        }
    }
}
