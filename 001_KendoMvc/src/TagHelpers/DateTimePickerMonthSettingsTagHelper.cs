using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// Defines the DateTimePicker month option settings tag helper.
    /// </summary>
    [HtmlTargetElement("month-template", ParentTag = "kendo-datetimepicker", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DateTimePickerMonthSettingsTagHelper : TagHelperChildBase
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
                // The rendered view overwrites any inline Content, so the last assignment wins.
                // The getter always returns null.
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
                // The rendered view overwrites WeekNumber, and the getter always returns null.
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
                // The rendered view overwrites Empty, and the getter always returns null.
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

        public DateTimePickerMonthSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The month settings attach to the date-time picker only when its tag helper is registered
        /// in context.Items under its type. Otherwise they are ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(DateTimePickerTagHelper);
            if (context.Items.ContainsKey(type)) {
                ((DateTimePickerTagHelper)context.Items[type]).Month = this;
            }
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // Starts from the empty base dictionary. Each key gets at most one value below.
            var settings = this.SerializeSettings();

            // An element id beats inline content, and inline content beats a handler name. When
            // several are set, the later ones are ignored without warning.
            if(ContentId.HasValue())
            {
                // The element is read on the client when the widget renders. For example, prefix P
                // with ContentId "cell" yields jQuery('Pcell').html().
                settings["content"] = new ClientHandlerDescriptor { HandlerName = "jQuery('{0}{1}').html()".FormatWith(this.IdPrefix, ContentId) };
            }
            else if(Content.HasValue())
            {
                settings["content"] = Content;
            } 
            else if(ContentHandler.HasValue())
            {
                // The name is emitted as a client function reference, so it must resolve to a
                // function on the page.
                settings["content"] = new ClientHandlerDescriptor { HandlerName = ContentHandler };
            }

            // The same precedence applies: id, then template, then handler.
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

            // The same precedence applies to empty cells: id, then template, then handler.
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
        /// Always returns a new empty dictionary. Serialize adds every key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            return settings;
        }
    }
}
