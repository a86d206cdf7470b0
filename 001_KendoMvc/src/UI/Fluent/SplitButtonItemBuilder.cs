/*
 * Sets the options of one split button menu item. The builder keeps the item it is constructed
 * with. Each method writes one member of that item, or of its nested Click, Data or IconSettings
 * objects, and then returns itself for chaining. Repeating a call overwrites the earlier value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    public class SplitButtonItemBuilder : IHideObjectMembers
    {
        private readonly SplitButtonItem container;

        public SplitButtonItemBuilder(SplitButtonItem settings)
        {
            container = settings;
        }

        /// <summary>
        /// Turns the object's properties into a dictionary with the ToDictionary extension, then
        /// hands it to the dictionary overload, so both overloads end in the same assignment.
        /// </summary>
        public SplitButtonItemBuilder HtmlAttributes(object value)
        {
            return HtmlAttributes(value.ToDictionary());
        }

        /// <summary>
        /// Stores the dictionary as given, replacing any attributes from an earlier call instead of
        /// merging with them.
        /// </summary>
        public SplitButtonItemBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            container.HtmlAttributes = value;

            return this;
        }

        /// <summary>
        /// Each Click and Data overload sets only one member of its handler object, either the
        /// template delegate or the handler name, and leaves the other unchanged.
        /// </summary>
        public SplitButtonItemBuilder Click(Func<object, object> handler) {
            container.Click.TemplateDelegate = handler;

            return this;
        }

        public SplitButtonItemBuilder Click(string handler) {
            container.Click.HandlerName = handler;

            return this;
        }

        public SplitButtonItemBuilder Data(Func<object, object> handler) {
           container.Data.TemplateDelegate = handler;

            return this;
        }

        public SplitButtonItemBuilder Data(string handler) {
           container.Data.HandlerName = handler;

            return this;
        }

        public SplitButtonItemBuilder Enabled(bool value)
        {
            container.Enabled = value;

            return this;
        }

        public SplitButtonItemBuilder Hidden(bool value)
        {
            container.Hidden = value;

            return this;
        }

        public SplitButtonItemBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Runs the configurator at once on a nested builder over the item's IconSettings. A null
        /// configurator throws when it is invoked.
        /// </summary>
        public SplitButtonItemBuilder Icon(Action<SplitButtonItemIconSettingsBuilder> configurator)
        {
            configurator(new SplitButtonItemIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public SplitButtonItemBuilder Id(string value)
        {
            container.Id = value;

            return this;
        }

        public SplitButtonItemBuilder ImageUrl(string value)
        {
            container.ImageUrl = value;

            return this;
        }

        public SplitButtonItemBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;

            return this;
        }

        public SplitButtonItemBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }

        public SplitButtonItemBuilder Url(string value)
        {
            container.Url = value;

            return this;
        }
    }
}
