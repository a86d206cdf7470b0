using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;
#if MVC5
    using System.Web.Mvc;
#else
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
#endif

    public class TaskBoardToolbarItemBuilder<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly TaskBoardToolbarItem container;

        public TaskBoardToolbarItemBuilder(TaskBoardToolbarItem settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the type of the item.
        /// </summary>
        /// <param name="value">The type of the item.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Type(string value)
        {
            container.Type = value;
            return this;
        }

        /// <summary>
        /// Specifies the overflow behavior of the item.
        /// </summary>
        /// <param name="value">The overflow behavior of the item.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Overflow(string value)
        {
            container.Overflow = value;
            return this;
        }

        /// <summary>
        /// Specifies the JavaScript event handler that will be executed upon clicking the button item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Click(Func<object, object> handler)
        {
            container.Click.TemplateDelegate = handler;
            return this;
        }

        /// <summary>
        /// Specifies the name of the handler which will be executed upon clicking the button item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }

        /// <summary>
        /// Specifies the name of the command executed by the item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Command(string value)
        {
            container.Command = value;
            return this;
        }

        /// <summary>
        /// Specifies the options passed to the command.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Options(string value)
        {
            container.Options = value;
            return this;
        }

        /// <summary>
        /// Specifies the name of the Toolbar item button.
        /// </summary>
        /// <param name="value">The name of the button.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// If set to true a two-state button that can selected or deselected is being rendered.
        /// </summary>
        /// <param name="value">If true switches the button into a two-state button that can selected or deselected.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Togglable(bool value)
        {
            container.Togglable = value;
            return this;
        }

        /// <summary>
        /// Specifies the text for the button.
        /// </summary>
        /// <param name="value">The text of the button.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Specifies an inline string or jQuery selector for the template of the item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Template(string value)
        {
            container.Template = value;
            return this;
        }

        /// <summary>
        /// Specifies the id of the element whose inner HTML should be taken as the template of the item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Specifies the view to use as a template.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> TemplateView(IHtmlContent value)
        {
            container.Template = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Specifies name of the template handler to use as template of the item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Specifies a template which will be used inline to render the item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Template<TModel>(TemplateBuilder<TModel> template)
        {
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public TaskBoardToolbarItemBuilder<TCard, TColumn> ShowText(string value)
        {
            container.ShowText = value;
            return this;
        }

        /// <summary>
        /// If set to true the item button is marked as a primary action.
        /// </summary>
        /// <param name="value">If true the item button is marked as a primary action.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Primary(bool value)
        {
            container.Primary = value;
            return this;
        }

        /// <summary>
        /// Additional attributes that will be rendered for the item.
        /// </summary>
        /// <param name="value">An object whose properties are used as the attributes.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> HtmlAttributes(object value)
        {
            return HtmlAttributes(value.ToDictionary());
        }

        /// <summary>
        /// Additional attributes that will be rendered for the item.
        /// </summary>
        /// <param name="value">The attributes of the item.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> HtmlAttributes(IDictionary<string, object> value)
        {
            container.HtmlAttributes = value;
            return this;
        }

        /// <summary>
        /// If set to false the item will be disabled.
        /// </summary>
        /// <param name="value">If set to false the selected item will be disabled.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Enable(bool value)
        {
            container.Enable = value;
            return this;
        }

        /// <summary>
        /// If set to true, the element will not be rendered initially.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Hidden(bool value)
        {
            container.Hidden = value;
            return this;
        }

        /// <summary>
        /// Specifies the sprite CSS class of the item.
        /// </summary>
        /// <param name="value">The CSS class of the sprite.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Specifies the URL of the image of the item.
        /// </summary>
        /// <param name="value">The URL of the image.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        /// <summary>
        /// Specifies where the icon of the item is shown.
        /// </summary>
        /// <param name="value">Where the icon of the item is shown.</param>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> ShowIcon(string value)
        {
            container.ShowIcon = value;
            return this;
        }

        /// <summary>
        /// Configures the icon with built-in icon support.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Icon(
            Action<TaskBoardToolbarItemIconSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardToolbarItemIconSettingsBuilder<TCard, TColumn>(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Specifies an icon to use as item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// Specifies the ID of the Toolbar item.
        /// </summary>
        public TaskBoardToolbarItemBuilder<TCard, TColumn> Id(string value)
        {
            container.Id = value;
            return this;
        }
    }

    public class TaskBoardToolbarItemFactory<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly List<TaskBoardToolbarItem> container;

        public TaskBoardToolbarItemFactory(List<TaskBoardToolbarItem> container)
        {
            this.container = container;
        }

        public virtual TaskBoardToolbarItemBuilder<TCard, TColumn> Add()
        {
            var settings = new TaskBoardToolbarItem();
            container.Add(settings);
            return new TaskBoardToolbarItemBuilder<TCard, TColumn>(settings);
        }
    }
}
