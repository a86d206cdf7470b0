/*
 * Renders the scheduler as a div with an id, plus an initialization script. While
 * GetChildContentAsync runs, the child tags call AddSelfToParent and fill the properties here.
 * Afterwards, the base ProcessAsync calls WriteHtml and builds the script from SerializeSettings
 * and SerializeEvents. The settings start from the base ones and add dataSource, views, resources,
 * toolbar, messages, pdf, ongoingEvents, date, timezone and height, each only when it is present
 * or non-empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the scheduler: its div and initialization script, with the events from a
    /// nested datasource or bind-to, and the views, resources, toolbar, messages, PDF export and
    /// ongoing events of its child tags.
    /// </summary>
    [HtmlTargetElement("kendo-scheduler")]
    [RestrictChildren("datasource", "views", "resources", "toolbar", "messages", "pdf", "ongoing-events")]
    public class SchedulerTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public SchedulerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerViewsTagHelper Views { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerResourcesTagHelper Resources { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerPdfSettingsTagHelper Pdf { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerOngoingEventsSettingsTagHelper OngoingEvents { get; set; }

        /// <summary>
        /// The toolbar buttons (scheduler-toolbar-button children of toolbar).
        /// </summary>
        [HtmlAttributeNotBound]
        public SchedulerToolbarsTagHelper Toolbar { get; set; }

        /// <summary>
        /// The items of a custom toolbar (scheduler-toolbar-items).
        /// </summary>
        [HtmlAttributeNotBound]
        public SchedulerToolbarCustomToolTagHelperCollection CustomToolbar { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerToolbarDesktopToolTagHelperCollection DesktopToolbarTools { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerToolbarMobileMainToolTagHelperCollection MobileMainToolbar { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerToolbarMobileNavToolTagHelperCollection MobileNavToolbar { get; set; }

        /// <summary>
        /// The events, when no datasource child is given.
        /// </summary>
        public IEnumerable BindTo { get; set; }

        public System.DateTime? Date { get; set; }

        public string Timezone { get; set; }

        public double? Height { get; set; }

        public string OnNavigate { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must be generated before it is read on the next lines, where it is set as the
            // div's id attribute.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Child markup is discarded; the children contribute only through the properties they
            // set during GetChildContentAsync.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Scheduler", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnNavigate.HasValue())
            {
                // CreateHandler wraps the handler name. For example, OnNavigate = "onNav" adds a
                // "navigate" entry, while an unset value leaves the events dictionary empty.
                events["navigate"] = CreateHandler(OnNavigate);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Begins with the settings from the base class. The keys below are added on top and
            // replace any base entry with the same name.
            var settings = base.SerializeSettings();

            // A datasource child takes precedence; when both are given, BindTo is ignored.
            if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }
            else if (BindTo != null)
            {
                settings["dataSource"] = BindTo;
            }

            // An empty views tag adds no "views" key, leaving the choice of views to the client.
            if (Views != null && Views.Any())
            {
                settings["views"] = Views.Select(v => v.Serialize()).ToList();
            }

            if (Resources != null && Resources.Any())
            {
                settings["resources"] = Resources.Select(r => r.Serialize()).ToList();
            }

            // SerializeToolbar returns null when no toolbar child has entries, so "toolbar" is
            // then left out.
            var toolbar = SerializeToolbar();
            if (toolbar != null)
            {
                settings["toolbar"] = toolbar;
            }

            var messages = Messages?.Serialize();
            if (messages != null && messages.Any())
            {
                settings["messages"] = messages;
            }

            var pdf = Pdf?.Serialize();
            if (pdf != null && pdf.Any())
            {
                settings["pdf"] = pdf;
            }

            var ongoingEvents = OngoingEvents?.Serialize();
            if (ongoingEvents != null && ongoingEvents.Any())
            {
                settings["ongoingEvents"] = ongoingEvents;
            }

            // Date and Height are written only when set, so an unset value does not override the
            // client default.
            if (Date.HasValue)
            {
                settings["date"] = Date;
            }

            if (Timezone.HasValue())
            {
                settings["timezone"] = Timezone;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            return settings;
        }

        /// <summary>
        /// Toolbar buttons give a list of tools; custom, desktop and mobile items give the items
        /// of the toolbar (desktop and mobile ones grouped by where they show). Null when none.
        /// </summary>
        private object SerializeToolbar()
        {
            // The checks run in order of precedence: toolbar buttons first, then custom items,
            // then desktop and mobile tools. The first two return early, so with both Toolbar and
            // CustomToolbar filled, the custom items are ignored.
            if (Toolbar != null && Toolbar.Any())
            {
                return Toolbar.Select(t => t.Serialize()).ToList();
            }

            if (CustomToolbar != null && CustomToolbar.Any())
            {
                return new Dictionary<string, object> { ["items"] = CustomToolbar.Select(t => t.Serialize()).ToList() };
            }

            // For example, two MobileNavToolbar tools and nothing else yield {"items": {"mobile":
            // {"navigation": [tool1, tool2]}}}.
            var items = new Dictionary<string, object>();

            if (DesktopToolbarTools != null && DesktopToolbarTools.Any())
            {
                items["desktop"] = DesktopToolbarTools.Select(t => t.Serialize()).ToList();
            }

            var mobile = new Dictionary<string, object>();

            if (MobileMainToolbar != null && MobileMainToolbar.Any())
            {
                mobile["main"] = MobileMainToolbar.Select(t => t.Serialize()).ToList();
            }

            if (MobileNavToolbar != null && MobileNavToolbar.Any())
            {
                mobile["navigation"] = MobileNavToolbar.Select(t => t.Serialize()).ToList();
            }

            if (mobile.Any())
            {
                items["mobile"] = mobile;
            }

            // Null, rather than an empty dictionary, signals to SerializeSettings that there is no
            // toolbar to write.
            return items.Any() ? new Dictionary<string, object> { ["items"] = items } : null;
        }
    }
}
