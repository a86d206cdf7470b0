/*
 * Holds the settings of an "icon" element nested in a "pdfviewer-toolbar-item" tag: its name and
 * variant. During Init it attaches itself to the enclosing toolbar item tag helper through the
 * shared context items. It writes no markup of its own. The toolbar item later reads it and
 * serializes it into a key/value dictionary.
 */
using System;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Text.Encodings.Web;

namespace Kendo.Mvc.TagHelpers
{
    #region Toolbar Item - Icon

    [HtmlTargetElement("icon", ParentTag = "pdfviewer-toolbar-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PDFViewerToolbarItemIconSettingsTagHelper : TagHelperChildBase
    {

        public PDFViewerToolbarItemIconSettingsTagHelper() : base() { }

        //Name
        public string Name { get; set; }
        
        //Variant
        public IconVariant? Variant { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is evaluated before the base processing runs.
            await output.GetChildContentAsync();
            
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found in the context items by its type. If there is no such entry, the
            // icon is silently not attached.
            var key = typeof(PDFViewerToolbarSettingsItemTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as PDFViewerToolbarSettingsItemTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            // Only the keys that were set are written, so an icon with neither name nor variant
            // serializes to an empty dictionary.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }
            
            return result;
        }
    }
    #endregion
}
