using System;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Builder to configure the modal settings of a window.
    /// </summary>
    public class WindowModalSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Every setter writes straight into this instance, so the builder and its caller share the
        /// same settings object.
        /// </summary>
        private readonly WindowModalSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowModalSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public WindowModalSettingsBuilder(WindowModalSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// If set to true and the window is modal, the window will prevent the scrolling of the document specified in the appendTo configuration.
        /// Note that appendTo has to point to an element such as BODY or other absolutely positioned element for the option to have effect.
        /// </summary>
        /// <param name="value">If set to <c>true</c> [value].</param>
        public WindowModalSettingsBuilder PreventScroll(bool value)
        {
            container.PreventScroll = value;

            // Returning the builder lets calls chain; each call overwrites the earlier value.
            return this;
        }

        /// <summary>
        /// Explicit implementation of IHideObjectMembers keeps GetType off the fluent member list
        /// while still returning the runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
