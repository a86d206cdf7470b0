using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the <see cref="TaskBoardColumnSettingsSettingsButton"/>.
    /// </summary>
    /// <typeparam name="TCard">The type of the card.</typeparam>
    /// <typeparam name="TColumn">The type of the column.</typeparam>
    public class TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> : IHideObjectMembers where TCard : class where TColumn : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardColumnSettingsSettingsButtonBuilder{TCard, TColumn}"/> class.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder(TaskBoardColumnSettingsSettingsButton settings)
        {
            // Wraps a button that the factory has already added to its list, so edits made through
            // this builder reach the configured list.
            container = settings;
        }

        private readonly TaskBoardColumnSettingsSettingsButton container;

        /// <summary>
        /// Sets the name of the button and the corresponding CSS class.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the button text.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Sets the icon of the button.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Icon(string icon)
        {
            // This overload sets Icon as a string, while the Action overload writes into
            // IconSettings; the two are stored in separate members.
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Configures the icon of the button.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Icon(Action<TaskBoardColumnSettingsButtonIconSettingsBuilder<TCard, TColumn>> configurator)
        {
            // The configurator runs at once, against container.IconSettings. A null configurator
            // throws NullReferenceException, and a null IconSettings is passed on to the icon
            // builder as it is.
            configurator(new TaskBoardColumnSettingsButtonIconSettingsBuilder<TCard, TColumn>(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Sets a custom sprite CSS class.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> SpriteCssClass(string value)
        {
            // Stored as given, next to Icon; this builder does not choose between the two.
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Sets the action the button should perform when clicked.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Command(string value)
        {
            // Command and Options are kept as raw strings and are not checked here.
            container.Command = value;
            return this;
        }

        /// <summary>
        /// Sets the options of the button.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Options(string value)
        {
            container.Options = value;
            return this;
        }
    }
}
