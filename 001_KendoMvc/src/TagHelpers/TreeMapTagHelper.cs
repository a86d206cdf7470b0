/*
 * Renders a kendo-treemap tag as an empty div and builds the client script that turns it into a
 * TreeMap. ProcessAsync runs the child tags before the base processing, so a hierarchical data
 * source assigned during that pass is in place when SerializeSettings reads it. WriteHtml supplies
 * the div with its generated id and name. GetInitializationScript passes Serialize's result to the
 * initializer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;kendo-treemap&gt;: the tree map's div and initialization script, with its hierarchical data source child.
    /// </summary>
    [HtmlTargetElement("kendo-treemap")]
    [RestrictChildren("hierarchical-datasource")]
    public class TreeMapTagHelper : TagHelperBase, IDataBoundWidget<HierarchicalDataSourceTagHelper>
    {
        public TreeMapTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Not bound from an attribute; while it stays null, no dataSource key is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public HierarchicalDataSourceTagHelper Datasource { get; set; }

        public string Type { get; set; }

        public string Theme { get; set; }

        public string TextField { get; set; }

        public string ValueField { get; set; }

        public string ColorField { get; set; }

        public string[] Colors { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content makes the nested hierarchical-datasource tag run now,
            // before the base class serializes the settings.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TreeMap", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Each option below is added only when it is set, so an unset attribute leaves its key
            // out of the settings.
            var settings = base.SerializeSettings();

            if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }
            if (TextField.HasValue())
            {
                settings["textField"] = TextField;
            }
            if (ValueField.HasValue())
            {
                settings["valueField"] = ValueField;
            }
            if (ColorField.HasValue())
            {
                settings["colorField"] = ColorField;
            }
            // Colors is written only when it is non-null and non-empty: an empty array adds no
            // key, while two colors go out as a two-element array.
            if (Colors != null && Colors.Any())
            {
                settings["colors"] = Colors;
            }
            return settings;
        }
    }
}
