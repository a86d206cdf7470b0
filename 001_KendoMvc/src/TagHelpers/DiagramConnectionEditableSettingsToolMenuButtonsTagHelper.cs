using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;menu-buttons&gt; in a connection's edit &lt;tool&gt;: its &lt;menu-button&gt; items.
    /// </summary>
    [HtmlTargetElement("menu-buttons", ParentTag = "tool")]
    [RestrictChildren("menu-button")]
    [SuppressTagRendering]
    public class DiagramConnectionEditableSettingsToolMenuButtonsTagHelper : TagHelperCollectionBase<DiagramConnectionEditableSettingsToolMenuButtonTagHelper>
    {
        public DiagramConnectionEditableSettingsToolMenuButtonsTagHelper() : base(new List<DiagramConnectionEditableSettingsToolMenuButtonTagHelper>())
        {
        }

        /// <summary>
        /// Runs after the other tag helpers on the same element, and is in the
        /// context items before any of them renders the children.
        /// </summary>
        public override int Order => 1;

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramConnectionEditableSettingsToolTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramConnectionEditableSettingsToolTagHelper)context.Items[parentKey]).MenuButtons = this;
            }
        }
    }
}
