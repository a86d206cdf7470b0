/*
 * Fluent builder for one item of a task board toolbar's settings. Almost every method copies its
 * argument into the same-named property of the wrapped item and returns this builder, so calls
 * chain and a repeated call keeps only the last value. IconSettings differs: it passes the item's
 * icon settings object straight to the caller's action instead of wrapping it in a builder. TCard
 * and TColumn play no part beyond the return type.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets an item of a task board toolbar's settings; each setter returns the builder.
    /// </summary>
    public class TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        /// <summary>
        /// The item every method writes to; it is readonly and set once by the constructor.
        /// </summary>
        private readonly TaskBoardToolbarSettingsItem container;

        public TaskBoardToolbarSettingsItemBuilder(TaskBoardToolbarSettingsItem settings)
        {
            container = settings;
        }

        /// <summary>
        /// Type is a free string. Nothing here checks it against known item types, and the other
        /// options are stored whatever type is set.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Overflow(string value)
        {
            container.Overflow = value;
            return this;
        }

        /// <summary>
        /// Click stores a string that is passed on unchanged; it is neither resolved nor checked
        /// here.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Click(string value)
        {
            container.Click = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Command(string value)
        {
            container.Command = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Options(string value)
        {
            container.Options = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Togglable(bool value)
        {
            container.Togglable = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler are separate properties, and setting one leaves
        /// the others as they were.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Template(string value)
        {
            container.Template = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        /// <summary>
        /// ShowText, like ShowIcon, takes a string rather than a boolean and is stored without
        /// validation.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> ShowText(string value)
        {
            container.ShowText = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Primary(bool value)
        {
            container.Primary = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Enable(bool value)
        {
            container.Enable = value;
            return this;
        }

        /// <summary>
        /// Enable, Hidden, Primary and Togglable each set their own flag, and no combination of
        /// them is checked here.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Hidden(bool value)
        {
            container.Hidden = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> ShowIcon(string value)
        {
            container.ShowIcon = value;
            return this;
        }

        /// <summary>
        /// Icon sets a plain string and is independent of IconSettings, so both can be set
        /// together.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Id(string value)
        {
            container.Id = value;
            return this;
        }

        /// <summary>
        /// The action edits container.IconSettings directly and runs at once. A null action throws
        /// NullReferenceException before this method returns.
        /// </summary>
        public TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> IconSettings(Action<TaskBoardToolbarItemIconSettings> configurator)
        {
            configurator(container.IconSettings);
            return this;
        }
    }
}
