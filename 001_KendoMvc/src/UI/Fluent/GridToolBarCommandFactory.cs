/*
 * Toolbar factory that adds template choices to the base command methods. Each overload writes
 * into the shared toolbar settings: a Razor action, raw HTML, an inline template or a client
 * template handler.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class GridToolBarCommandFactory<T> : GridToolBarCommandFactoryBase<T>, IHideObjectMembers where T : class
    {
        private readonly GridToolBarSettings<T> settings;

        public GridToolBarCommandFactory(GridToolBarSettings<T> settings, GridMessagesCommandsSettings messagesSettings) 
            : base(settings, messagesSettings)
        {
            this.settings = settings;
        }

        public void Template(Action template)
        {
            settings.Template.Content = template;
        }

        public void Template(string template)
        {
            settings.Template.Html = template;
        }

        public void Template(Action<Grid<T>> template)
        {
            // The grid is read from settings when the template runs, not when it is registered.
            settings.Template.Content = () => template(settings.Grid);
        }

        public void Template(Func<Grid<T>, object> template)
        {
            // The inline template ignores its argument and always passes the grid held in
            // settings.
            settings.Template.InlineTemplate = obj => template(settings.Grid);
        }

        public void ClientTemplateHandler(string template)
        {
            settings.TemplateHandler = template;
        }

        public void ClientTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Rendered to a string at once; it sets the same field as ClientTemplateHandler.
            settings.TemplateHandler = template.ToHtmlString();
        }
    }
}
