using Kendo.Mvc.Infrastructure;
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardEditableSettingsBuilder<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        private readonly TaskBoardEditableGenericSettings<TCard> container;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator urlGenerator;
        private readonly IJavaScriptInitializer initializer;

        public TaskBoardEditableSettingsBuilder(TaskBoardEditableGenericSettings<TCard> settings, ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
        {
            container = settings;
            this.viewContext = viewContext;
            this.initializer = initializer;
            this.urlGenerator = urlGenerator;
        }
        
        /// <summary>
        /// Each call builds a fresh Form and drops any form configured by an earlier call. The view
        /// context, initializer and URL generator are kept only for this.
        /// </summary>
        public TaskBoardEditableSettingsBuilder<TCard, TColumn> Form(Action<FormBuilder<TCard>> configurator)
        {
            container.Form = new Form<TCard>(viewContext, initializer, urlGenerator);

            configurator(new FormBuilder<TCard>(container.Form));

            return this;
        }

        public TaskBoardEditableSettingsBuilder<TCard, TColumn> Buttons(Action<TaskBoardEditableSettingsButtonFactory<TCard, TColumn>> configurator)
        {
            // The factory writes into the existing Buttons collection, so repeated calls work on
            // the same collection.
            configurator(new TaskBoardEditableSettingsButtonFactory<TCard, TColumn>(container.Buttons));

            return this;
        }

        /// <summary>
        /// Sets the header template as string. 
        /// Template can be a jQuery selector, an HTML string or a template compiled with the kendo.template method.
        /// </summary>
        /// <param name="value">The header template.</param>
        public TaskBoardEditableSettingsBuilder<TCard, TColumn> HeaderTemplate(string value)
        {
            // This overload and HeaderTemplateView both write HeaderTemplate, so the last call
            // wins. HeaderTemplateId and HeaderTemplateHandler are separate fields and are not
            // cleared.
            container.HeaderTemplate = value;
            return this;
        }

        /// <summary>
        /// Sets the header template as an id pointing to an external template. Use "#" before the id when specifying a value.
        /// The kendoTemplate helper renders the content within a script tag with the specified id and passed this id to TaskBoard.
        /// </summary>
        /// <param name="value">The id of the header template.</param>
        public TaskBoardEditableSettingsBuilder<TCard, TColumn> HeaderTemplateId(string value)
        {
            container.HeaderTemplateId = value;
            return this;
        }

        /// <summary>
        /// Sets the header template using a view.
        /// </summary>
        /// <param name="value">The view to use as the header template.</param>
        public TaskBoardEditableSettingsBuilder<TCard, TColumn> HeaderTemplateView(IHtmlContent value)
        {
            // The view's markup is stored as plain text in HeaderTemplate. A null value throws
            // here.
            container.HeaderTemplate = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Sets the header template as a JavaScript handler, which executes every time the header is rendered.
        /// </summary>
        /// <param name="value">The JavaScript function name which returns a JS template or an HTML string.</param>
        public TaskBoardEditableSettingsBuilder<TCard, TColumn> HeaderTemplateHandler(string value)
        {
            container.HeaderTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Sets the header template via a template builder.
        /// </summary>
        /// <typeparam name="TModel">The moodel used in the template</typeparam>
        /// <param name="template">The template</param>
        public TaskBoardEditableSettingsBuilder<TCard, TColumn> HeaderTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.HeaderTemplateHandler = template.ToHtmlString();
            return this;
        }
    }
}
