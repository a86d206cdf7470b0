using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the "file" tab of the toolbar
    /// </summary>
    [HtmlTargetElement("file", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class SpreadsheetFileToolTabTagHelper : SpreadsheetToolTabTagHelper
    {
        /// <summary>
        /// Registers with the toolbar found in context.Items. Outside a toolbar nothing happens. A
        /// second file element in the same toolbar replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetToolbarTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetToolbarTagHelper).File = this;
            }
        }
    }

    /// <summary>
    /// Represents the "format" tab of the toolbar
    /// </summary>
    [HtmlTargetElement("format", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class SpreadsheetFormatToolTabTagHelper : SpreadsheetToolTabTagHelper
    {
        /// <summary>
        /// Same pattern as the file tab: sets the toolbar's Format slot, and a later format element
        /// wins.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetToolbarTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetToolbarTagHelper).Format = this;
            }
        }
    }

    /// <summary>
    /// Represents the "home" tab of the toolbar
    /// </summary>
    [HtmlTargetElement("home", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class SpreadsheetHomeToolTabTagHelper : SpreadsheetToolTabTagHelper
    {
        /// <summary>
        /// Sets the toolbar's Home slot. A repeated home element replaces the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetToolbarTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetToolbarTagHelper).Home = this;
            }
        }
    }

    /// <summary>
    /// Represents the "data" tab of the toolbar
    /// </summary>
    [HtmlTargetElement("data", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class SpreadsheetDataToolTabTagHelper : SpreadsheetToolTabTagHelper
    {
        /// <summary>
        /// Sets the toolbar's Data slot. A repeated data element replaces the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetToolbarTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetToolbarTagHelper).Data = this;
            }
        }
    }

    /// <summary>
    /// Represents the Kendo UI Spreadsheet Excel settings.
    /// </summary>
    /// <example>
    /// <code lang="CS">
    /// &lt;kendo-spreadsheet&gt;
    ///     &lt;excel fileName="SpreadSheet.xlsx" proxyURL="SpreadSheetProxyURL" /&gt;
    /// &lt;/kendo-spreadsheet&gt;
    /// </code>
    /// </example>
    [HtmlTargetElement("excel", ParentTag = "kendo-spreadsheet", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SpreadsheetExcelSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="SpreadsheetExcelSettingsTagHelper" /> class.
        /// </summary>
        public SpreadsheetExcelSettingsTagHelper()
        {
        }

        /// <summary>
        /// Processes an HTML element..
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext" />.</param>
        /// <param name="output">The <see cref="TagHelperOutput" />.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches to the enclosing spreadsheet through context.Items. Without one it is ignored,
        /// and a second excel element replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetTagHelper).Excel = this;
            }
        }

        /// <summary>
        /// Public entry point for the parent. It returns a new dictionary on each call.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        public string FileName { get; set; }
        public bool? ForceProxy { get; set; }
        public string ProxyURL { get; set; }

        /// <summary>
        /// Only set values are written, so unset export options fall back to client defaults. With
        /// nothing set, the result is empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (this.FileName?.HasValue() == true)
            {
                settings["fileName"] = this.FileName;
            }

            // HasValue keeps an explicit false, which is sent to the client.
            if (this.ForceProxy.HasValue)
            {
                settings["forceProxy"] = this.ForceProxy;
            }

            if (this.ProxyURL?.HasValue() == true)
            {
                settings["proxyURL"] = this.ProxyURL;
            }

            return settings;
        }
    }

    /// <summary>
    /// Defines a tool within a tool group of the toolbar
    /// </summary>
    [HtmlTargetElement("tool", ParentTag = "group", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SpreadsheetGroupedToolTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Specifies the name of the tool to render
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Processes an HTML element.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext" />.</param>
        /// <param name="output">The <see cref="TagHelperOutput" />.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Each tool element is added to the Tools of the enclosing group. Without a group in
        /// context.Items it is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetToolGroupTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetToolGroupTagHelper).Tools.Add(this);
            }
        }

        /// <summary>
        /// The tool key is always present, even when Name is null. It is virtual so derived tools
        /// can add their own options.
        /// </summary>
        public virtual Dictionary<string, object> Serialize()
        {
            return new Dictionary<string, object>()
            {
                { "tool", Name },
            };
        }
    }
}
