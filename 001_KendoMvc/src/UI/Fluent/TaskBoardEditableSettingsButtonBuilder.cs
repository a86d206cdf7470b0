using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the <see cref="TaskBoardEditableSettingsButton"/>.
    /// </summary>
    /// <typeparam name="TCard">The type of the card.</typeparam>
    /// <typeparam name="TColumn">The type of the column.</typeparam>
    public class TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> : IHideObjectMembers where TCard : class where TColumn : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardEditableSettingsButtonBuilder{TCard, TColumn}"/> class.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder(TaskBoardEditableSettingsButton settings)
        {
            // Wraps a button already placed in the factory's list; each setter changes that shared
            // instance.
            container = settings;
        }

        private readonly TaskBoardEditableSettingsButton container;

        /// <summary>
        /// Sets the name of the button and the corresponding CSS class.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the button text.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Sets the icon of the button.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Icon(string icon)
        {
            // Sets the string Icon; the Action overload below writes to IconSettings instead, and
            // both can be set on the same button.
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Configures the icon of the button.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Icon(Action<TaskBoardEditableButtonIconSettingsBuilder<TCard, TColumn>> configurator)
        {
            // Calls the configurator straight away on container.IconSettings. A null configurator
            // throws NullReferenceException, and a null IconSettings is handed on to the icon
            // builder unchanged.
            configurator(new TaskBoardEditableButtonIconSettingsBuilder<TCard, TColumn>(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Sets a custom sprite CSS class.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> SpriteCssClass(string value)
        {
            // Stored as given, independent of Icon and IconSettings.
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Sets the action the button should perform when clicked.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Command(string value)
        {
            // Command and Options are raw strings, passed through without being checked.
            container.Command = value;
            return this;
        }

        /// <summary>
        /// Sets the options of the button.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Options(string value)
        {
            container.Options = value;
            return this;
        }

        /// <summary>
        /// Sets whether to display the button as primary.
        /// </summary>
        public TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Primary(bool value)
        {
            // Only this editable-form button builder exposes Primary; the column-settings builder
            // has no such setter.
            container.Primary = value;
            return this;
        }
    }
}
