namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Matches only a toolbar-button nested in a toolbar. Its own tag is never rendered. Its
    /// settings reach the grid through the parent toolbar's collection.
    /// </summary>
    [HtmlTargetElement("toolbar-button", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren(ToolbarCommandTemplateName)]
    [SuppressTagRendering]
    public class GridToolbarButtonTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        private const string ToolbarCommandTemplateName = "toolbar-command-template";

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; set; } = new Dictionary<string, string>();

        public GridToolbarButtonTagHelper() : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This is required for rendering pure text (not enclosed by any tag) in templates
            // even if the child TagHelpers do not use it (do not handle the child content themselves).
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(GridToolbarTagHelper);

            // The button joins the toolbar only when the parent toolbar has stored itself in
            // context.Items. Without that entry the button is dropped silently.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as GridToolbarTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Specifies the icon class of the command button.
        /// </summary>
        public string IconClass { get; set; }
        /// <summary>
        /// Specifies the name of the command button.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Specifies the text of the command button.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Specifies the custom markup that will be rendered inside the toolbar item. If contains XML
        /// or code in the markup, we recommend setting it in a view or ```<script type="text/x-kendo-template" id="myTemplate">``` element and using the ```TemplateId``` property.
        /// </summary>
        public string Template { get; set; }
        /// <summary>
        /// Specifies the custom markup that will be rendered inside the toolbar item. If contains XML
        /// or code in the markup, we recommend setting it in a view or ```<script type="text/x-kendo-template" id="myTemplate">``` element and using the ```TemplateId``` property.
        /// </summary>
        public IHtmlContent TemplateView
        {
            // The getter always returns null. The setter renders the content into Template,
            // replacing any Template value set before it.
            get { return null; }
            set { Template = value.PartialViewToString(); }
        }
        /// <summary>
        /// Sets the script element ID containing custom markup that will be rendered inside the toolbar item.
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// Specifies the type of the command button.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Specifies the clear button for the toolbar item.
        /// </summary>
        public bool? ClearButton { get; set; }

        /// <summary>
        /// Only the options that were set become keys, so a button with nothing set serializes to
        /// an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> Serialize()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            // The three template sources all write the same "template" key, so the last one
            // present wins. A nested toolbar-command-template overrides TemplateId, and TemplateId
            // overrides Template.
            if (Template?.HasValue() ?? false)
            {
                settings["template"] = Template;
            }
            // TemplateId becomes a client-side expression that reads the script element's HTML
            // through jQuery, using IdPrefix followed by the ID.
            if (TemplateId?.HasValue() ?? false)
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()"
                };
            }
            if (Templates.ContainsKey(ToolbarCommandTemplateName))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = Templates[ToolbarCommandTemplateName]
                };
            }

            // Because the check is on HasValue, an explicit false is still sent. Leaving it null
            // keeps the client default.
            if (ClearButton.HasValue)
            {
                settings["clearButton"] = ClearButton;
            }

            return settings;
        }
    }
}
