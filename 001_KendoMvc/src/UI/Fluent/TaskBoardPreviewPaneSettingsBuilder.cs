using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;
#if MVC5
using System.Web;
using System.Web.Mvc;
#else
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
#endif

    public class TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly TaskBoardPreviewPaneSettings container;

        public TaskBoardPreviewPaneSettingsBuilder(TaskBoardPreviewPaneSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Defines the buttons in the panel header.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> Buttons(
            Action<TaskBoardPreviewPaneSettingsButtonFactory<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardPreviewPaneSettingsButtonFactory<TCard, TColumn>(container.Buttons));
            return this;
        }

        /// <summary>
        /// Specifies an inline string or jQuery selector for the template used to render the card details in the panel body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> Template(string value)
        {
            container.Template = value;
            return this;
        }

        /// <summary>
        /// Specifies the id of the element whose inner HTML is used as the template for rendering the card details in the panel body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Specifies the partial view to use for rendering the card details in the panel body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> TemplateView(IHtmlContent value)
        {
            container.Template = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Specifies the name of the JavaScript function handler to use for rendering the card details in the panel body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Specifies a template for inline rendering of the card details in the panel body using the <see cref="TemplateBuilder{TModel}"/>.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> Template<TModel>(TemplateBuilder<TModel> template)
        {
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Specifies an inline string or jQuery selector for the template used to render the panel header body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> HeaderTemplate(string value)
        {
            container.HeaderTemplate = value;
            return this;
        }

        /// <summary>
        /// Specifies the id of the element whose inner HTML is used as the template for rendering the panel header body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> HeaderTemplateId(string value)
        {
            container.HeaderTemplateId = value;
            return this;
        }

        /// <summary>
        /// Specifies the partial view to use for rendering the panel header body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> HeaderTemplateView(IHtmlContent value)
        {
            container.HeaderTemplate = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Specifies the name of the JavaScript function handler to use for rendering the panel header body.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> HeaderTemplateHandler(string value)
        {
            container.HeaderTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Specifies a template for inline rendering of the panel header body using the <see cref="TemplateBuilder{TModel}"/>.
        /// </summary>
        public TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn> HeaderTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.HeaderTemplateHandler = template.ToHtmlString();
            return this;
        }
    }

    /// <summary>
    /// Defines a configurable button in the Panel header.
    /// </summary>
    public class TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly TaskBoardPreviewPaneSettingsButton container;

        public TaskBoardPreviewPaneSettingsButtonBuilder(TaskBoardPreviewPaneSettingsButton settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the name of the Panel header button.
        /// </summary>
        /// <param name="value">The name of the button.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Specifies the text for the button in the header (aria-label).
        /// </summary>
        /// <param name="value">The text of the button.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Specifies the icon name.
        /// </summary>
        /// <param name="icon">The icon name.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Icon(string icon)
        {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Configures the icon with built-in icon support.
        /// </summary>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Icon(
            Action<TaskBoardPreviewPaneButtonIconSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardPreviewPaneButtonIconSettingsBuilder<TCard, TColumn>(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Specifies the icon as a sprite CSS class.
        /// </summary>
        /// <param name="value">The CSS class of the icon.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Specifies the name of an action sent to the TaskBoard when the button is pressed.
        /// </summary>
        /// <param name="value">The name of the command.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Command(string value)
        {
            container.Command = value;
            return this;
        }

        /// <summary>
        /// Specifies the options passed to the command.
        /// </summary>
        /// <param name="value">The options of the command.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Options(string value)
        {
            container.Options = value;
            return this;
        }

        /// <summary>
        /// Specifies that the button is primary.
        /// Primary buttons use theming colors to achieve more visual importance.
        /// </summary>
        /// <param name="value">If true, the button is primary.</param>
        public TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Primary(bool value)
        {
            container.Primary = value;
            return this;
        }
    }

    public class TaskBoardPreviewPaneSettingsButtonFactory<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly List<TaskBoardPreviewPaneSettingsButton> container;

        public TaskBoardPreviewPaneSettingsButtonFactory(List<TaskBoardPreviewPaneSettingsButton> container)
        {
            this.container = container;
        }

        public virtual TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn> Add()
        {
            var settings = new TaskBoardPreviewPaneSettingsButton();
            container.Add(settings);
            return new TaskBoardPreviewPaneSettingsButtonBuilder<TCard, TColumn>(settings);
        }
    }
}
