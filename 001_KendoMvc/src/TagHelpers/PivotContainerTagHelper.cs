using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the pivot container: a div around its content (the pivot grid, its
    /// configurator and button tags) and its initialization script.
    /// </summary>
    [HtmlTargetElement("kendo-pivotcontainer")]
    public class PivotContainerTagHelper : TagHelperBase
    {
        private TagHelperContent content;

        public PivotContainerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Where the configurator goes, e.g. "left" or "right".
        /// </summary>
        public string ConfiguratorPosition { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.SetHtmlContent(content);
            output.Attributes.SetAttribute("data-role", "pivotcontainer");
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PivotContainer", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (ConfiguratorPosition.HasValue())
            {
                settings["configuratorPosition"] = ConfiguratorPosition;
            }

            return settings;
        }
    }
}
