/*
 * Fluent builder that edits one ToolBarItemButton, such as the one ToolBarItemButtonFactory.Add
 * creates and appends to an item's Buttons list. The button is kept in a readonly field, and each
 * method sets one of its properties and returns this. A chain such as Add().Text(...).Icon(...)
 * therefore configures the newly appended button. It has the same setters as ToolBarItemBuilder,
 * except Type, Overflow, Template, MenuButtons and Buttons.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one button of a toolbar button group item.
    /// </summary>
    public class ToolBarItemButtonBuilder : IHideObjectMembers
    {
        /// <summary>
        /// When the builder is made by the factory, this is the same instance already in the item's
        /// Buttons list, so setters change that entry directly.
        /// </summary>
        private readonly ToolBarItemButton container;

        public ToolBarItemButtonBuilder(ToolBarItemButton settings)
        {
            container = settings;
        }

        public ToolBarItemButtonBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        public ToolBarItemButtonBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ToolBarItemButtonBuilder Url(string value)
        {
            container.Url = value;
            return this;
        }

        public ToolBarItemButtonBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// Passes IconSettings to a nested builder whose lambda runs before this returns;
        /// Icon(string) sets a different property.
        /// </summary>
        public ToolBarItemButtonBuilder Icon(Action<ToolBarItemButtonIconSettingsBuilder> configurator)
        {
            configurator(new ToolBarItemButtonIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ToolBarItemButtonBuilder ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        public ToolBarItemButtonBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// The toggle fields are independent of each other: Selected is stored even when Togglable
        /// is false.
        /// </summary>
        public ToolBarItemButtonBuilder Togglable(bool value)
        {
            container.Togglable = value;
            return this;
        }

        public ToolBarItemButtonBuilder Selected(bool value)
        {
            container.Selected = value;
            return this;
        }

        public ToolBarItemButtonBuilder Group(string value)
        {
            container.Group = value;
            return this;
        }

        public ToolBarItemButtonBuilder Enable(bool value)
        {
            container.Enable = value;
            return this;
        }

        public ToolBarItemButtonBuilder Hidden(bool value)
        {
            container.Hidden = value;
            return this;
        }

        public ToolBarItemButtonBuilder ShowText(ShowIn value)
        {
            container.ShowText = value;
            return this;
        }

        public ToolBarItemButtonBuilder ShowIcon(ShowIn value)
        {
            container.ShowIcon = value;
            return this;
        }

        /// <summary>
        /// Click and Toggle both store a handler name on a handler object that must already exist
        /// on the button.
        /// </summary>
        public ToolBarItemButtonBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }

        public ToolBarItemButtonBuilder Toggle(string handler)
        {
            container.Toggle.HandlerName = handler;
            return this;
        }

        /// <summary>
        /// The object's properties are converted to a dictionary and passed to Merge on the
        /// existing HtmlAttributes, so the attribute dictionary is not replaced.
        /// </summary>
        public ToolBarItemButtonBuilder HtmlAttributes(object value)
        {
            container.HtmlAttributes.Merge(value.ToDictionary());
            return this;
        }
    }
}
