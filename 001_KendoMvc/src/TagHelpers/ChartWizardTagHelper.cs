/*
 * Renders the kendo-chartwizard tag as an empty div with an id and emits a script that initializes
 * the ChartWizard widget on it. Child tags fill Datasource, Messages and State. SerializeSettings
 * merges these into the base settings, and SerializeEvents maps the close and export handler
 * attributes. WriteHtml produces the markup, and GetInitializationScript builds the script from
 * the serialized options.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The kendo-chartwizard tag: the dialog that builds a chart from data. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("kendo-chartwizard")]
    [RestrictChildren("datasource", "messages", "state")]
    public class ChartWizardTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public ChartWizardTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// The data source given as a child datasource tag.
        /// </summary>
        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// The id of a data source declared elsewhere on the page; it wins over a child datasource.
        /// </summary>
        public string DatasourceId { get; set; }

        [HtmlAttributeNotBound]
        public ChartWizardMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public ChartWizardStateSettingsTagHelper State { get; set; }

        public string OnClose { get; set; }

        public string OnExport { get; set; }

        /// <summary>
        /// Each handler attribute goes through CreateHandler and is stored under the client event
        /// name. Unset handlers are left out, so with neither one set the dictionary is empty.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var settings = new Dictionary<string, object>();

            if (OnClose.HasValue())
            {
                settings["close"] = CreateHandler(OnClose);
            }

            if (OnExport.HasValue())
            {
                settings["export"] = CreateHandler(OnExport);
            }

            return settings;
        }

        /// <summary>
        /// Starts from the base settings so that options added there are kept. The dataSource,
        /// messages and state entries below are then added, or overwrite the base values if they
        /// share a key.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The id takes priority. With datasource-id="orders" and a child datasource both
            // present, dataSource becomes the string "orders" and the child is never serialized.
            if (DatasourceId.HasValue())
            {
                settings["dataSource"] = DatasourceId;
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            if (Messages != null)
            {
                var messagesSettings = Messages.Serialize();

                // An empty messages dictionary is skipped, so a messages tag with nothing set adds
                // no messages key.
                if (messagesSettings.Any())
                {
                    settings["messages"] = messagesSettings;
                }
            }

            if (State != null)
            {
                var stateSettings = State.Serialize();

                if (stateSettings.Any())
                {
                    settings["state"] = stateSettings;
                }
            }

            return settings;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId must run first, because the Id it sets is passed to GenerateTag on the
            // next line.
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            // Whatever form the tag had in the page, the output becomes a div with explicit start
            // and end tags, and the generated attributes are merged onto it.
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ChartWizard", Serialize());
        }
    }
}
