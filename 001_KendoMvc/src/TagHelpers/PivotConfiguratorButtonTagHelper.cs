/*
 * Renders the button that opens a pivot configurator as an empty div and builds its initialization
 * script. The div carries the id and a data-role of "pivotconfiguratorbutton". SerializeSettings
 * adds the configurator selector and the text to the base settings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the button that opens a pivot configurator: its div and initialization script.
    /// </summary>
    [HtmlTargetElement("kendo-pivotconfiguratorbutton")]
    public class PivotConfiguratorButtonTagHelper : TagHelperBase
    {
        public PivotConfiguratorButtonTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// The selector of the configurator the button opens.
        /// </summary>
        public string Configurator { get; set; }

        public string Text { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs first, because the id attribute reads Id.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.Attributes.SetAttribute("data-role", "pivotconfiguratorbutton");
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PivotConfiguratorButton", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Configurator and Text are written only when HasValue() holds. For example,
            // Configurator="#configurator" with no Text gives just "configurator":
            // "#configurator".
            if (Configurator.HasValue())
            {
                settings["configurator"] = Configurator;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            return settings;
        }
    }
}
