using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// Defines the DatePicker month option settings tag helper.
    /// </summary>
    [HtmlTargetElement("month-template", ParentTag = "kendo-datepicker", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DatePickerMonthSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Gets or sets the content (inner HTML) of the calendar cell.
        /// The content is Kendo UI Template compatible.
        /// </summary>
        /// <value>
        /// The cell content.
        /// </value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the ID of the HTML element which is used as a cell content
        /// </summary>
        /// <value>
        /// The ID of the content element.
        /// </value>
        [HtmlAttributeName("content-id")]
        public string ContentId { get; set; }

        /// <summary>
        /// Gets or sets the month view.
        /// </summary>
        /// <value>
        /// The month view.
        /// </value>
        public IHtmlContent ContentView
        {
            get
            {
                return null;
            }
            set
            {
                // Writing a view replaces any inline Content with the rendered partial, so
                // whichever of the two is assigned last wins. The getter always returns null; the
                // view is kept only as the string it produced.
                Content = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Gets or sets the month content handler.
        /// </summary>
        /// <value>
        /// The month content handler.
        /// </value>
        public string ContentHandler { get; set; }

        /// <summary>
        /// Gets or sets the week number of a calendar cell.
        /// The content is Kendo UI Template compatible. If week numbers are disaled this property is ignored.
        /// </summary>
        /// <value>
        /// The week number.
        /// </value>
        public string WeekNumber { get; set; }

        /// <summary>
        /// Gets or sets the ID of the HTML element which is used as a week number content.
        /// </summary>
        /// <value>
        /// The ID of a week number content element.        /// </value>
        [HtmlAttributeName("week-number-id")]
        public string WeekNumberId { get; set; }

        /// <summary>
        /// Gets or sets the week number view.
        /// </summary>
        /// <value>
        /// The week number view.
        /// </value>
        public IHtmlContent WeekNumberView
        {
            get
            {
                return null;
            }
            set
            {
                // Same as for content: the rendered view overwrites WeekNumber, and reading
                // WeekNumberView always gives null.
                WeekNumber = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Gets or sets the week number handler.
        /// </summary>
        /// <value>
        /// The week number handler.
        /// </value>
        public string WeekNumberHandler { get; set; }

        /// <summary>
        /// Gets or sets the content of an empty cell.
        /// The content is Kendo UI Template compatible.
        /// </summary>
        /// <value>
        /// The empty content.
        /// </value>
        public string Empty { get; set; }

        /// <summary>
        /// Gets or sets the ID of the HTML element which is used as an empty cell content
        /// </summary>
        /// <value>
        /// The ID of the empty element.     
        /// </value>
        [HtmlAttributeName("empty-id")]
        public string EmptyId { get; set; }

        /// <summary>
        /// Gets or sets the empty view.
        /// </summary>
        /// <value>
        /// The empty view.
        /// </value>
        public IHtmlContent EmptyView
        {
            get
            {
                return null;
            }
            set
            {
                // The rendered view overwrites Empty, and reading EmptyView always gives null.
                Empty = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Gets or sets the empty handler.
        /// </summary>
        /// <value>
        /// The empty handler.
        /// </value>
        public string EmptyHandler { get; set; }

        public DatePickerMonthSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(DatePickerTagHelper);
            // The month settings reach the date picker only when its tag helper is present in
            // context.Items under its type. Otherwise they are ignored.
            if (context.Items.ContainsKey(type)) {
                ((DatePickerTagHelper)context.Items[type]).Month = this;
            }
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // Starts from the empty base dictionary. Each key below is filled by at most one of
            // its three sources.
            var settings = this.SerializeSettings();

            // The order here is the rule: an element id beats inline content, and inline content
            // beats a handler name. When several are set, only the first present one is sent, and
            // the others are silently ignored.
            if(ContentId.HasValue())
            {
                // The element is read on the client at run time, so it must exist in the page when
                // the widget builds its cells. For example, with prefix P and ContentId "cell",
                // the client code is jQuery('Pcell').html().
                settings["content"] = new ClientHandlerDescriptor { HandlerName = "jQuery('{0}{1}').html()".FormatWith(this.IdPrefix, ContentId) };
            }
            else if(Content.HasValue())
            {
                settings["content"] = Content;
            } 
            else if(ContentHandler.HasValue())
            {
                // The handler name is sent as a client function reference, not as a quoted string.
                // It must name a function that is reachable when the widget runs.
                settings["content"] = new ClientHandlerDescriptor { HandlerName = ContentHandler };
            }

            // The same precedence applies: id, then inline template, then handler.
            if (WeekNumberId.HasValue())
            {
                settings["weekNumber"] = new ClientHandlerDescriptor { HandlerName = "jQuery('{0}{1}').html()".FormatWith(this.IdPrefix, WeekNumberId) };
            }
            else if(WeekNumber.HasValue())
            {
                settings["weekNumber"] = WeekNumber;
            }
            else if (WeekNumberHandler.HasValue())
            {
                settings["weekNumber"] = new ClientHandlerDescriptor { HandlerName = WeekNumberHandler };
            }

            // The same precedence applies to empty cells: id, then inline template, then handler.
            if (EmptyId.HasValue())
            {
                settings["empty"] = new ClientHandlerDescriptor { HandlerName = "jQuery('{0}{1}').html()".FormatWith(this.IdPrefix, EmptyId) };
            }
            else if (Empty.HasValue())
            {
                settings["empty"] = Empty;
            }
            else if (EmptyHandler.HasValue())
            {
                settings["empty"] = new ClientHandlerDescriptor { HandlerName = EmptyHandler };
            }

            return settings;
        }

        /// <summary>
        /// Always returns a new empty dictionary. All keys are added by Serialize.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            return settings;
        }
    }
}
