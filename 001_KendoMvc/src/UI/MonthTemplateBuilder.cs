using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// MonthTemplateBuilder.
    /// </summary>
    public class MonthTemplateBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MonthTemplateBuilder"/> class.
        /// </summary>
        /// <param name="monthTemplate">The month template.</param>
        public MonthTemplateBuilder(MonthTemplate monthTemplate)
        {
            // The builder keeps a reference to the template it was given, so every setter below
            // writes straight into that shared object. If the template is null, every setter
            // throws.
            MonthTemplate = monthTemplate;
        }

        /// <summary>
        /// Gets the month template.
        /// </summary>
        protected MonthTemplate MonthTemplate { get; private set; }

        /// <summary>
        /// Config the calendar DayTemplate ContentId and Content.
        /// A hidden content needs to be existing before the widget initialization.
        /// </summary>
        /// <param name="id">The identifier that specifies the id from which will be read the template content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder ContentId(string id)
        {
            // Only the element id is stored. The hidden element with that id must exist on the
            // page before the widget initializes.
            MonthTemplate.ContentId = id;

            // Returns the same builder so that calls can be chained.
            return this;
        }

        /// <summary>
        /// Config the calendar DayTemplate EmptyId and Empty.
        /// A hidden content needs to be existing before the widget initialization.
        /// </summary>
        /// <param name="id">The identifier that specifies the id from which will be read the template content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder EmptyId(string id)
        {
            MonthTemplate.EmptyId = id;

            return this;
        }

        /// <summary>
        /// Config the calendar DayTemplate ContentId and Content.
        /// A hidden content needs to be existing before the widget initialization.
        /// </summary>
        /// <param name="id">The identifier that specifies the id from which will be read the template content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder WeekNumberId(string id)
        {
            MonthTemplate.WeekNumberId = id;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's content.
        /// </summary>
        /// <param name="content">The text content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder Content(string content)
        {
            // Content(string) and ContentView both write Content, so whichever is called last
            // wins. ContentHandler is a separate property and is not touched here.
            MonthTemplate.Content = content;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's content.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        /// <typeparam name="TModel">Component's model type.</typeparam>
        public MonthTemplateBuilder Content<TModel>(TemplateBuilder<TModel> template)
        {
            // The template is converted to a string now, so later changes to the template builder
            // are not picked up. A null template throws here. This writes the same property as
            // ContentHandler(string), so the later of the two calls replaces the earlier one.
            MonthTemplate.ContentHandler = template.ToString();

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's empty component.
        /// </summary>
        /// <param name="empty">The text content of the component.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder Empty(string empty)
        {
            MonthTemplate.Empty = empty;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's empty component.
        /// </summary>
        /// <param name="template">The template for content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        /// <typeparam name="TModel">Component's model type.</typeparam>
        public MonthTemplateBuilder Empty<TModel>(TemplateBuilder<TModel> template)
        {
            // Like Content<TModel>, this converts the template to a string at call time. It
            // overwrites any value set through EmptyHandler(string).
            MonthTemplate.EmptyHandler = template.ToString();

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's weekNumber component.
        /// </summary>
        /// <param name="weekNumber">The text content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder WeekNumber(string weekNumber)
        {
            MonthTemplate.WeekNumber = weekNumber;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's weekNumber component.
        /// </summary>
        /// <param name="template">The template for content.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        /// <typeparam name="TModel">Component's model type.</typeparam>
        public MonthTemplateBuilder WeekNumber<TModel>(TemplateBuilder<TModel> template)
        {
            // Converted to a string at call time. It shares WeekNumberHandler with
            // WeekNumberHandler(string), so the last call wins.
            MonthTemplate.WeekNumberHandler = template.ToString();

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's content.
        /// </summary>
        /// <param name="content">JavaScript object representing a function.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder ContentHandler(string content)
        {
            MonthTemplate.ContentHandler = content;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's empty component.
        /// </summary>
        /// <param name="empty">JavaScript object representing a function.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder EmptyHandler(string empty)
        {
            MonthTemplate.EmptyHandler = empty;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's weekNumber component.
        /// </summary>
        /// <param name="weekNumber">JavaScript object representing a function.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder WeekNumberHandler(string weekNumber)
        {
            MonthTemplate.WeekNumberHandler = weekNumber;

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's content.
        /// </summary>
        /// <param name="value">The <see cref="IHtmlContent"/>.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder ContentView(IHtmlContent value)
        {
            // The partial view is rendered to a string at call time and written to Content. It
            // replaces any text passed to Content(string).
            MonthTemplate.Content = value.PartialViewToString();

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's weekNumber component.
        /// </summary>
        /// <param name="value">The <see cref="IHtmlContent"/>.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder WeekNumberView(IHtmlContent value)
        {
            // Rendered to a string at call time. It shares WeekNumber with WeekNumber(string), so
            // the last call wins.
            MonthTemplate.WeekNumber = value.PartialViewToString();

            return this;
        }

        /// <summary>
        /// Config the Calendar DayTemplate's empty component.
        /// </summary>
        /// <param name="value">The <see cref="IHtmlContent"/>.</param>
        /// <returns>The <see cref="MonthTemplateBuilder"/> instance.</returns>
        public MonthTemplateBuilder EmptyView(IHtmlContent value)
        {
            // Rendered to a string at call time. It shares Empty with Empty(string), so the last
            // call wins.
            MonthTemplate.Empty = value.PartialViewToString();

            return this;
        }
    }
}
