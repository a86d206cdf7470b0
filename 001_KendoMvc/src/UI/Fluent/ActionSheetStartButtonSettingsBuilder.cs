namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the StartButton of an ActionSheet.
    /// </summary>
    public class ActionSheetStartButtonSettingsBuilder : IHideObjectMembers
    {
        private readonly ActionSheetStartButtonSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetStartButtonSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The <see cref="ActionSheetStartButtonSettings"/> object to be configured.</param>
        public ActionSheetStartButtonSettingsBuilder(ActionSheetStartButtonSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the icon name.
        /// </summary>
        /// <param name="icon">The name of the icon.</param>
        /// <returns></returns>
        public ActionSheetStartButtonSettingsBuilder Icon(string icon)
        {
            // This sets only the plain icon name; the configurator overload writes to
            // IconSettings, a separate object.
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Specifies the icon settings.
        /// </summary>
        /// <param name="configurator">The action sheet's icon settings.</param>
        /// <returns></returns>
        public ActionSheetStartButtonSettingsBuilder Icon(Action<ActionSheetStartButtonIconSettingsBuilder> configurator)
        {
            // The builder wraps the existing IconSettings instead of a new object, so it must
            // already be non-null; each call adds to the same settings.
            configurator(new ActionSheetStartButtonIconSettingsBuilder(container.IconSettings));

            return this;
        }

        /// <summary>
        /// Specifies the click event for the start button.
        /// </summary>
        /// <param name="handler">The click handler template.</param>
        /// <returns></returns>
        public ActionSheetStartButtonSettingsBuilder Click(Func<object, object> handler)
        {
            // This stores a template delegate on Click; the string overload sets HandlerName on
            // the same Click object, and calling one does not clear the other.
            container.Click.TemplateDelegate = handler;

            return this;
        }

        /// <summary>
        /// Specifies the click event for the start button.
        /// </summary>
        /// <param name="handler">The click handler function.</param>
        /// <returns></returns>
        public ActionSheetStartButtonSettingsBuilder Click(string handler)
        {
            // The name is stored as given; Click must already be non-null for either overload to
            // work.
            container.Click.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Explicit implementation keeps GetType off the fluent surface while still returning the
        /// runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
