/*
 * Handles a self-closing icon element that sits inside a task board preview pane button and turns
 * its name and variant into a settings dictionary. Init stores the helper in the shared context,
 * and AddSelfToParent then looks up the enclosing button helper in the context items by that
 * helper's type.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TaskBoardPreviewPaneButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public TaskBoardPreviewPaneButtonIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {

            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);

        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The icon is attached only when an enclosing button helper has been stored under its
            // type key; otherwise it is ignored.
            if (context.Items.ContainsKey(typeof(TaskBoardPreviewPaneSettingsButtonTagHelper)))
            {
                var parentTagHelper = context.Items[typeof(TaskBoardPreviewPaneSettingsButtonTagHelper)] as TaskBoardPreviewPaneSettingsButtonTagHelper;
                parentTagHelper.IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null or empty name is left out, so an icon with neither attribute set serializes
            // to an empty dictionary.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
