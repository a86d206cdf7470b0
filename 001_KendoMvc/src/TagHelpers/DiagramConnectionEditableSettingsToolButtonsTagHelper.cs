using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;buttons&gt; in a connection's edit &lt;tool&gt;: its &lt;button&gt; items.
    /// </summary>
    [HtmlTargetElement("buttons", ParentTag = "tool")]
    [RestrictChildren("button")]
    [SuppressTagRendering]
    public class DiagramConnectionEditableSettingsToolButtonsTagHelper : TagHelperCollectionBase<DiagramConnectionEditableSettingsToolButtonTagHelper>
    {
        public DiagramConnectionEditableSettingsToolButtonsTagHelper() : base(new List<DiagramConnectionEditableSettingsToolButtonTagHelper>())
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
                ((DiagramConnectionEditableSettingsToolTagHelper)context.Items[parentKey]).Buttons = this;
            }
        }
    }
}
