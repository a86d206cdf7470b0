/*
 * Holds the month-view templates for calendar and picker tags and serializes them into the
 * parent's month options. Inside the listed parents, it sets itself as Month on each
 * CalendarBaseTagHelper in context.Items. Each of its three templates (content, week number and
 * empty) can come from an element id, inline markup, a rendered view, a handler name or a nested
 * template tag. Serialize picks one source for each template by a fixed priority. Only the
 * content-template, empty-template and week-number-template child tags are allowed.
 */
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("month", ParentTag = "kendo-calendar",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("month-template", ParentTag = "kendo-datepicker",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("month", ParentTag = "kendo-daterangepicker",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("month", ParentTag = "kendo-multiviewcalendar",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("month-template", ParentTag = "kendo-datetimepicker",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.RestrictChildren("content-template", "empty-template", "week-number-template")]
    [SuppressTagRendering]
    public class MonthTemplateTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Keys into Templates. They match the names of the allowed child tags.
        /// </summary>
        private const string ContentTemplateName = "content-template";
        private const string EmptyTemplateName = "empty-template";
        private const string WeekNumberTemplateName = "week-number-template";

        /// <summary>
        /// Not bound from attributes. It is keyed by the child template tag names above.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates
        {
            get;
        } = new Dictionary<string, string>();
        public MonthTemplateTagHelper()
        {
        }

        public string Content
        {
            get; set;
        }

        [HtmlAttributeName("content-id")]
        public string ContentId
        {
            get; set;
        }

        /// <summary>
        /// Write-only in practice: the getter always returns null. Setting it stores the view,
        /// turned into a string by PartialViewToString, in Content, replacing any inline Content.
        /// </summary>
        public IHtmlContent ContentView
        {
            get
            {
                return null;
            }

            set
            {
                Content = value.PartialViewToString();
            }
        }

        public string ContentHandler
        {
            get; set;
        }
        public string WeekNumber
        {
            get; set;
        }

        [HtmlAttributeName("week-number-id")]
        public string WeekNumberId
        {
            get; set;
        }

        /// <summary>
        /// Same pattern as ContentView, but it writes into WeekNumber.
        /// </summary>
        public IHtmlContent WeekNumberView
        {
            get
            {
                return null;
            }

            set
            {
                WeekNumber = value.PartialViewToString();
            }
        }

        public string WeekNumberHandler
        {
            get; set;
        }
        public string Empty
        {
            get; set;
        }

        [HtmlAttributeName("empty-id")]
        public string EmptyId
        {
            get; set;
        }

        /// <summary>
        /// Same pattern as ContentView, but it writes into Empty.
        /// </summary>
        public IHtmlContent EmptyView
        {
            get
            {
                return null;
            }

            set
            {
                Empty = value.PartialViewToString();
            }
        }

        public string EmptyHandler
        {
            get; set;
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets Month on every item whose runtime type derives from CalendarBaseTagHelper, reading
        /// that item back with its type as the key.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type calendarType = typeof(CalendarBaseTagHelper);

            foreach (var key in context.Items.Values)
            {
                var type = key.GetType();
                if (calendarType.IsAssignableFrom(type))
                {
                    (context.Items[type] as CalendarBaseTagHelper).Month = this;
                }
            }
        }

        /// <summary>
        /// Builds up to three entries. A template with no source set produces no key at all.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var serialized = new Dictionary<string, object>();

            // Priority for content: ContentId, then inline Content, then ContentHandler, then a
            // nested content-template. An id becomes a handler expression: string.Format places
            // IdPrefix followed by the id inside jQuery('...').html(), so ContentId "tpl" reads
            // the HTML of the element selected by IdPrefix + "tpl".
            if (ContentId.HasValue())
            {
                serialized["content"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, ContentId) };
            }
            else if (Content.HasValue())
            {
                // Inline markup is stored as a plain string, while every other source becomes a
                // ClientHandlerDescriptor.
                serialized["content"] = Content;
            }
            else if (ContentHandler.HasValue())
            {
                serialized["content"] = new ClientHandlerDescriptor { HandlerName = ContentHandler };
            }
            else if (Templates.ContainsKey(ContentTemplateName))
            {
                serialized["content"] = new ClientHandlerDescriptor { HandlerName = Templates[ContentTemplateName] };
            }

            // Week number uses the same order: WeekNumberId, WeekNumber, WeekNumberHandler, then
            // week-number-template.
            if (WeekNumberId.HasValue())
            {
                serialized["weekNumber"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, WeekNumberId) };
            }
            else if (WeekNumber.HasValue())
            {
                serialized["weekNumber"] = WeekNumber;
            }
            else if (WeekNumberHandler.HasValue())
            {
                serialized["weekNumber"] = new ClientHandlerDescriptor { HandlerName = WeekNumberHandler };
            }
            else if (Templates.ContainsKey(WeekNumberTemplateName))
            {
                serialized["weekNumber"] = new ClientHandlerDescriptor { HandlerName = Templates[WeekNumberTemplateName] };
            }

            // Empty uses the same order too. The three templates are chosen independently, so each
            // can come from a different kind of source.
            if (EmptyId.HasValue())
            {
                serialized["empty"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, EmptyId) };
            }
            else if (Empty.HasValue())
            {
                serialized["empty"] = Empty;
            }
            else if (EmptyHandler.HasValue())
            {
                serialized["empty"] = new ClientHandlerDescriptor { HandlerName = EmptyHandler };
            }
            else if (Templates.ContainsKey(EmptyTemplateName))
            {
                serialized["empty"] = new ClientHandlerDescriptor { HandlerName = Templates[EmptyTemplateName] };
            }

            return serialized;
        }
    }
}
