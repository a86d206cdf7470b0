/*
 * Sets the fields of one action sheet item, such as its text, click handler and icon options,
 * directly on the item object passed to the constructor. Every setter returns the same builder so
 * calls chain, and a later call for the same field overwrites the earlier value.
 */
using System;
using Kendo.Mvc.Infrastructure;
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="ActionSheetItem"/>.
    /// </summary>
    public class ActionSheetItemBuilder : IHideObjectMembers
    {
        private readonly ActionSheetItem container;

        public ActionSheetItemBuilder(ActionSheetItem settings)
        {
            container = settings;
        }

        public ActionSheetItemBuilder Click(string value)
        {
            // Each call builds a new descriptor that holds only the handler name and replaces the
            // previous Click descriptor instead of editing it, so after two calls only the last
            // name remains.
            var handler = new ClientHandlerDescriptor { HandlerName = value };
            container.Click = handler;

            return this;
        }

        public ActionSheetItemBuilder Description(string value)
        {
            container.Description = value;

            return this;
        }

        public ActionSheetItemBuilder Disabled(bool value)
        {
            container.Disabled = value;

            return this;
        }

        public ActionSheetItemBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// The nested builder writes into the item's existing IconSettings object, while the string
        /// Icon overload sets a separate property and leaves these settings unchanged.
        /// </summary>
        public ActionSheetItemBuilder Icon(Action<ActionSheetItemIconSettingsBuilder> configurator)
        {
            configurator(new ActionSheetItemIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public ActionSheetItemBuilder IconClass(string value)
        {
            container.IconClass = value;

            return this;
        }

        public ActionSheetItemBuilder IconColor(string value)
        {
            container.IconColor = value;

            return this;
        }

        public ActionSheetItemBuilder IconSize(double value)
        {
            container.IconSize = value;

            return this;
        }

        public ActionSheetItemBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }
        
        public ActionSheetItemBuilder Group(ActionSheetItemGroup value)
        {
            container.Group = value;

            return this;
        }
    }
}
