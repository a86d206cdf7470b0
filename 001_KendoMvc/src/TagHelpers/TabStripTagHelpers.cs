using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Rendering;
using System.Text.Encodings.Web;
using Telerik.SvgIcons;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents TagHelper for the tab item content
    /// </summary>
    [HtmlTargetElement("content", ParentTag = "tabstrip-item")]
    [OutputElementHint("div")]
    public class TabStripItemContentTagHelper : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
        }
    }

    /// <summary>
    /// Represents the tag helper items tag helper element.
    /// </summary>
    [RestrictChildren("tabstrip-item")]
    [HtmlTargetElement("items", ParentTag = "kendo-tabstrip")]
    [OutputElementHint("ul")]
    public class TabStripItemsTagHelper : TagHelper
    {
        private readonly IIconBuilder _iconBuilder;

        /// <summary>
        /// Copied from the parent tabstrip during Init and exposed through GetOuterIconPosition.
        /// </summary>
        private IconPosition? _outerIconPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new TabStripItemsTagHelper class.
        /// </summary>
        public TabStripItemsTagHelper(IIconBuilder iconBuilder)
        {
            // Starts empty, so nothing is written after the list unless entries are added.
            ContentOutputs = new List<string>();

            _iconBuilder = iconBuilder;
        }

        /// <summary>
        /// The ViewContext.
        /// </summary>
        [HtmlAttributeNotBound]
        [ViewContext]
        public Microsoft.AspNetCore.Mvc.Rendering.ViewContext ViewContext { get; set; }

        /// <summary>
        /// TagHelper content outputs.
        /// </summary>
        [HtmlAttributeNotBound]
        public List<string> ContentOutputs
        {
            get;
            set;
        }

        public override void Init(TagHelperContext context)
        {
            //All child tag helper will call this method if they exists in the context
            AddSelfToContext(context);
        }

        // always generates content in form: `<ul>{#foreach model}<li></li>{#endforeach}</ul>`
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {            
            await base.ProcessAsync(context, output);

            output.TagName = "ul";

            //Process child tag helpers
            await output.GetChildContentAsync();

            // Relies on the parent kendo-tabstrip having stored itself under its own type key; if
            // it hasn't, tabstrip is null and the BindTo check throws.
            var tabstrip = context.Items[typeof(TabStripTagHelper)] as TabStripTagHelper;
            if (tabstrip.BindTo != null)
            {
                var itemGenerator = new TabStripItemTagHelperFactory(context, this.ViewContext, _iconBuilder);
                foreach (var item in tabstrip.BindTo)
                {
                    // The generator is reused, so its Output is appended right after each item is
                    // generated and before the next call.
                    await itemGenerator.GenerateItemAsync(item);
                    output.Content.AppendHtml(itemGenerator.Output);
                }
            }

            // This extra content is appended to the element.
            foreach (var element in ContentOutputs)
            {
                // Panels go after the closing ul rather than inside it, so the list holds only li
                // elements and each panel follows it as a sibling.
                output.PostElement.AppendHtml(element);
            }
        }


        /// <summary>
        /// Returns the outer icon position.
        /// </summary>
        public IconPosition? GetOuterIconPosition()
        {
            return _outerIconPosition;
        }

        /// <summary>
        /// Sets the outer icon position.
        /// </summary>
        public void SetOuterIconPosition(IconPosition? iconPosition)
        {
            _outerIconPosition = iconPosition ?? default;
        }

        /// <summary>
        /// Adds the current taghelper instance to the context of taghelpers.
        /// This way child taghelpers will know the current taghelper instance.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected virtual void AddSelfToContext(TagHelperContext context)
        {
            //Use this taghelper type as a key because parent should not know the particular instance type of their children
            context.Items[this.GetType()] = this;

            // propagate the Icon Position of TabStripTagHelper
            var parentTabStrip = context.Items[typeof(TabStripTagHelper)] as TabStripTagHelper;
            // Outside a kendo-tabstrip no position is copied, and _outerIconPosition stays null.
            if (parentTabStrip is not null)
            {
                SetOuterIconPosition(parentTabStrip.IconPosition);
            }
        }
    }
}
