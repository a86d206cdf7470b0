/*
 * Configures one tree list toolbar item through chained calls that write onto the settings object
 * given to the constructor and return the same builder. The icon and template methods choose
 * between alternative properties, so the order of calls matters. A non-generic builder at the end
 * sets an icon's name and variant on its own settings object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Html;

    public class TreeListToolbarBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListToolbar<T> container;

        public TreeListToolbarBuilder(TreeListToolbar<T> settings)
        {
            container = settings;
        }

        /// <summary>
        /// Stores a delegate on the click settings. The string overload writes a handler name to a
        /// separate property, and neither overload clears the other.
        /// </summary>
        public TreeListToolbarBuilder<T> Click(Func<object, object> handler)
        {
            container.Click.TemplateDelegate = handler;

            return this;
        }

        public TreeListToolbarBuilder<T> Click(string handler)
        {
            container.Click.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Sets a plain icon name and clears the structured icon's name and variant so only this
        /// form remains. If both Icon overloads are called, the later one wins.
        /// </summary>
        public TreeListToolbarBuilder<T> Icon(string value)
        {
            container.Icon = value;
            container.IconSettings.Name = null;
			container.IconSettings.Variant = null;

			return this;
        }

        public TreeListToolbarBuilder<T> Icon(Action<TreeListToolbarIconSettingsBuilder<T>> configurator)
        {
            container.Icon = null;

            configurator(new TreeListToolbarIconSettingsBuilder<T>(container.IconSettings));            

            return this;
		}

        public TreeListToolbarBuilder<T> ImageClass(string value)
        {
            container.ImageClass = value;

            return this;
        }

        public TreeListToolbarBuilder<T> Name(string value)
        {
            container.Name = value;

            return this;
        }

        public TreeListToolbarBuilder<T> Template(string value)
        {
            container.Template = value;

            return this;
        }

        public TreeListToolbarBuilder<T> TemplateId(string value)
        {
            container.TemplateId = value;

            return this;
        }

        /// <summary>
        /// Renders the HTML content to a string and stores it in the same Template property as the
        /// string overload, so the later of the two calls wins.
        /// </summary>
        public TreeListToolbarBuilder<T> TemplateView(IHtmlContent value)
        {
            container.Template = value.ToHtmlString();

            return this;
        }

        public TreeListToolbarBuilder<T> TemplateHandler(string value)
        {
            container.TemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Unlike the other Template overloads, this one writes the builder's HTML into
        /// TemplateHandler, which overwrites any value set by TemplateHandler(string).
        /// </summary>
        public TreeListToolbarBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            container.TemplateHandler = template.ToHtmlString();

            return this;
        }

        public TreeListToolbarBuilder<T> Text(string value)
        {
            container.Text = value;

            return this;
        }
    }

    public class TreeListToolbarIconSettingsBuilder
    {
        public TreeListToolbarIconSettingsBuilder(TreeListToolbarIconSettings<object> container)
        {
            Container = container;
        }

        protected TreeListToolbarIconSettings<object> Container
        {
            get;
            private set;
        }

        public TreeListToolbarIconSettingsBuilder Name(string value)
        {
            Container.Name = value;

            return this;
        }

        public TreeListToolbarIconSettingsBuilder Variant(string value)
        {
            Container.Variant = value;

            return this;
        }
    }
}
