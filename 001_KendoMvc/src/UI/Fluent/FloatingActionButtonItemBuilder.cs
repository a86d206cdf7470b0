/*
 * Fluent configuration for one item of a floating action button. The constructor keeps the item it
 * is handed, and every method writes one of its properties and returns the same builder so calls
 * can chain. Nothing is validated here. When two methods share a property, the later call
 * overwrites the earlier one.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingActionButtonItemBuilder : IHideObjectMembers
    {
        private readonly FloatingActionButtonItem container;
        public FloatingActionButtonItemBuilder(FloatingActionButtonItem settings)
        {
            container = settings;
        }
        public FloatingActionButtonItemBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }
        /// <summary>
        /// Stores the delegate on Click.TemplateDelegate. The string overload below fills
        /// Click.HandlerName instead, so both can be set on the same item.
        /// </summary>
        public FloatingActionButtonItemBuilder Click(Func<object, object> handler)
        {
            container.Click.TemplateDelegate = handler;
            return this;
        }
        public FloatingActionButtonItemBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }
        public FloatingActionButtonItemBuilder CssClass(string value)
        {
            container.CssClass = value;
            return this;
        }
        public FloatingActionButtonItemBuilder Icon(string icon)
        {
            container.Icon = icon;
            return this;
        }
        /// <summary>
        /// The configurator runs immediately against the item's IconSettings. A null configurator
        /// throws NullReferenceException.
        /// </summary>
        public FloatingActionButtonItemBuilder Icon(Action<FloatingActionButtonItemIconSettingsBuilder> configurator)
        {
            configurator(new FloatingActionButtonItemIconSettingsBuilder(container.IconSettings));
            return this;
        }
        public FloatingActionButtonItemBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }
        public FloatingActionButtonItemBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }
        public FloatingActionButtonItemBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }
        /// <summary>
        /// Renders the HTML content to a string and stores it in Template, replacing any value set
        /// by Template(string).
        /// </summary>
        public FloatingActionButtonItemBuilder TemplateView(IHtmlContent value)
        {
            container.Template = value.ToHtmlString();
            return this;
        }
        public FloatingActionButtonItemBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }
        /// <summary>
        /// Stores the template builder's HTML in TemplateHandler, the same property that
        /// TemplateHandler(string) sets, so whichever is called last wins.
        /// </summary>
        public FloatingActionButtonItemBuilder Template<TModel>(TemplateBuilder<TModel> template) {
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }
        public FloatingActionButtonItemBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }
    }
}
