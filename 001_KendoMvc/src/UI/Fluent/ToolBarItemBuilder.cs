/*
 * Fluent builder that edits one ToolBarItem in place, kept in a readonly field set by the
 * constructor. Plain values are assigned directly to the item. Event methods store a handler name
 * on the item's Click or Toggle object. HtmlAttributes merges an object's properties into the
 * existing attribute dictionary. MenuButtons and Buttons hand the item's child lists to factories
 * inside a lambda. Nothing here checks that the chosen Type fits the other settings.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one item of a ToolBar.
    /// </summary>
    public class ToolBarItemBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The item being edited; it is fixed at construction, so every setter changes the same
        /// ToolBarItem.
        /// </summary>
        private readonly ToolBarItem container;

        public ToolBarItemBuilder(ToolBarItem settings)
        {
            container = settings;
        }

        public ToolBarItemBuilder Type(CommandType value)
        {
            container.Type = value;
            return this;
        }

        public ToolBarItemBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        public ToolBarItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ToolBarItemBuilder Url(string value)
        {
            container.Url = value;
            return this;
        }

        public ToolBarItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// The lambda runs against the item's IconSettings before this returns; the string Icon
        /// overload sets a separate property.
        /// </summary>
        public ToolBarItemBuilder Icon(Action<ToolBarItemIconSettingsBuilder> configurator)
        {
            configurator(new ToolBarItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ToolBarItemBuilder ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        public ToolBarItemBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Togglable, Selected and Group are each stored on their own; no check ties Selected to
        /// Togglable or to other items in the same group.
        /// </summary>
        public ToolBarItemBuilder Togglable(bool value)
        {
            container.Togglable = value;
            return this;
        }

        public ToolBarItemBuilder Selected(bool value)
        {
            container.Selected = value;
            return this;
        }

        public ToolBarItemBuilder Group(string value)
        {
            container.Group = value;
            return this;
        }

        public ToolBarItemBuilder Enable(bool value)
        {
            container.Enable = value;
            return this;
        }

        public ToolBarItemBuilder Hidden(bool value)
        {
            container.Hidden = value;
            return this;
        }

        /// <summary>
        /// ShowText and ShowIcon each take their own ShowIn value and are stored separately from
        /// Overflow.
        /// </summary>
        public ToolBarItemBuilder ShowText(ShowIn value)
        {
            container.ShowText = value;
            return this;
        }

        public ToolBarItemBuilder ShowIcon(ShowIn value)
        {
            container.ShowIcon = value;
            return this;
        }

        public ToolBarItemBuilder Overflow(ShowInOverflowPopup value)
        {
            container.Overflow = value;
            return this;
        }

        /// <summary>
        /// Stores only the handler name, on the item's Click object, which must already exist for
        /// this assignment to work.
        /// </summary>
        public ToolBarItemBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }

        public ToolBarItemBuilder Toggle(string handler)
        {
            container.Toggle.HandlerName = handler;
            return this;
        }

        public ToolBarItemBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        /// <summary>
        /// Converts the object's properties to a dictionary and passes it to Merge on the existing
        /// HtmlAttributes instead of assigning a new dictionary.
        /// </summary>
        public ToolBarItemBuilder HtmlAttributes(object value)
        {
            container.HtmlAttributes.Merge(value.ToDictionary());
            return this;
        }
        /// <summary>
        /// Passes the item's MenuButtons collection to a new factory, and the lambda runs before
        /// this returns.
        /// </summary>
        public ToolBarItemBuilder MenuButtons(Action<ToolBarItemMenuButtonFactory> configurator)
        {
            configurator(new ToolBarItemMenuButtonFactory(container.MenuButtons));
            return this;
        }

        /// <summary>
        /// The factory wraps the item's Buttons list, so each Add in the lambda appends a new
        /// ToolBarItemButton to it and returns a builder for that entry.
        /// </summary>
        public ToolBarItemBuilder Buttons(Action<ToolBarItemButtonFactory> configurator)
        {
            configurator(new ToolBarItemButtonFactory(container.Buttons));
            return this;
        }
    }
}
