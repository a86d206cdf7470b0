/*
 * Renders a pager as an empty div with an id and builds its initialization script. Its settings
 * are bound to a data source that is named on the page rather than nested. SerializeSettings
 * starts from the base settings, then adds the data source reference, the optional flags through
 * Write, and the size. Events hold a change handler only when OnChange is set.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the pager: its div and initialization script, bound to a data source on
    /// the page given by its JavaScript variable name.
    /// </summary>
    [HtmlTargetElement("kendo-pager")]
    public class PagerTagHelper : TagHelperBase
    {
        public PagerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// The name of the data source on the page.
        /// </summary>
        public string DatasourceId { get; set; }

        public bool? AutoBind { get; set; }

        public int? ButtonCount { get; set; }

        public bool? Info { get; set; }

        public bool? Input { get; set; }

        public bool? Numeric { get; set; }

        public bool? PreviousNext { get; set; }

        public bool? Refresh { get; set; }

        public bool? Responsive { get; set; }

        public bool? Navigatable { get; set; }

        public ComponentSize? Size { get; set; }

        public string OnChange { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must be generated before it is written, because the attribute reads Id.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Pager", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The name goes in as a ClientHandlerDescriptor's HandlerName rather than as a plain
            // string value. Without DatasourceId, no "dataSource" key is written.
            if (DatasourceId.HasValue())
            {
                settings["dataSource"] = new ClientHandlerDescriptor { HandlerName = DatasourceId };
            }

            // Each flag or count is copied only when set. For example, ButtonCount=5 gives
            // "buttonCount": 5, and Info=false gives "info": false.
            Write(settings, "autoBind", AutoBind);
            Write(settings, "buttonCount", ButtonCount);
            Write(settings, "info", Info);
            Write(settings, "input", Input);
            Write(settings, "numeric", Numeric);
            Write(settings, "previousNext", PreviousNext);
            Write(settings, "refresh", Refresh);
            Write(settings, "responsive", Responsive);
            Write(settings, "navigatable", Navigatable);

            if (Size.HasValue)
            {
                // The enum is converted by its Serialize extension instead of being stored as the
                // raw enum value.
                settings["size"] = Size.Value.Serialize();
            }

            return settings;
        }

        /// <summary>
        /// Copies the unwrapped value under the key when the nullable has one. A null value leaves
        /// the dictionary unchanged, so any earlier entry under that key stays.
        /// </summary>
        private static void Write<T>(IDictionary<string, object> settings, string key, T? value) where T : struct
        {
            if (value.HasValue)
            {
                settings[key] = value.Value;
            }
        }
    }
}
