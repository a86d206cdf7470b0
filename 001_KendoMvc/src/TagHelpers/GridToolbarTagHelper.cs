namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Matches only a toolbar directly inside kendo-grid. The only allowed children are
    /// toolbar-button and overflow tags.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-grid")]
    [RestrictChildren("toolbar-button", "overflow")]
    [SuppressTagRendering]
    public class GridToolbarTagHelper : TagHelperCollectionBase<GridToolbarButtonTagHelper>, IOverflowSettingsContainer
    {
        /// <summary>
        /// Exposes the base collection's list, which child toolbar-button helpers add themselves to
        /// through Add.
        /// </summary>
        [HtmlAttributeNotBound]
        public IList<GridToolbarButtonTagHelper> Buttons { get { return InternalRef; } }

        public GridToolbarTagHelper() : base(new List<GridToolbarButtonTagHelper>())
        {
        }

        /// <summary>
        /// Specifies the client template which will be rendered inside the toolbar.
        /// </summary>
        public string ClientTemplate { get; set; }
        /// <summary>
        /// Specifies the ```<script type="text/x-kendo-tmpl">``` tag's ID.
        /// Do not specify this when also setting the ClientTemplate property.
        /// </summary>
        public string ClientTemplateId { get; set; }
        /// <summary>
        /// Specifies the custom markup that will be rendered inside the grid toolbar. If contains XML or code in the markup,
        /// we recommend setting it in a view or ```<script type="text/x-kendo-template" id="myTemplate">``` element and using the ClientTemplateId property.
        /// </summary>
        public IHtmlContent ClientTemplateView
        {
            // The getter always returns null. The setter renders the content into ClientTemplate,
            // replacing any value set before it.
            get { return null; }
            set { ClientTemplate = value.PartialViewToString(); }
        }
        /// <summary>
        /// Specifies the `client` template which will be rendered inside the toolbar.
        /// </summary>
        public string ClientTemplateHandler { get; set; }
        /// <summary>
        /// Specifies whether the inactive toolbar items will be displayed or `hidden`.
        /// </summary>
        public bool? ShowInactiveTools { get; set; }

        /// <summary>
        /// The nested overflow settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ToolBarOverflowSettingsTagHelper Overflow { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This is required for rendering pure text (not enclosed by any tag) in templates
            // even if the child TagHelpers do not use it (do not handle the child content themselves).
            await output.GetChildContentAsync();

            // Child content is awaited first, so nested buttons and overflow settings are attached
            // before the base processing runs.
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(GridTagHelper);

            // The toolbar attaches only when a grid helper is in context.Items. Because this is an
            // assignment, a second toolbar tag in the same grid replaces the first.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as GridTagHelper).Toolbar = this;
            }
        }
    }
}
