/*
 * Sets the display text of the property grid toolbar commands. It writes each string into the
 * PropertyGridMessagesCommandsSettings instance supplied by
 * PropertyGridMessagesSettingsBuilder.Commands, so the texts land on the grid's own message
 * settings.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridMessagesCommandsSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Owned by the messages settings; this builder only mutates it.
        /// </summary>
        private readonly PropertyGridMessagesCommandsSettings container;

        public PropertyGridMessagesCommandsSettingsBuilder(PropertyGridMessagesCommandsSettings settings)
        {
            container = settings;
        }

        public PropertyGridMessagesCommandsSettingsBuilder<T> Details(string value)
        {
            container.Details = value;

            return this;
        }

        public PropertyGridMessagesCommandsSettingsBuilder<T> Excel(string value)
        {
            container.Excel = value;

            return this;
        }

        /// <summary>
        /// Only changes the label. The group tool itself is added through
        /// PropertyGridToolbarFactory.Group().
        /// </summary>
        public PropertyGridMessagesCommandsSettingsBuilder<T> Group(string value)
        {
            container.Group = value;

            return this;
        }

        public PropertyGridMessagesCommandsSettingsBuilder<T> Pdf(string value)
        {
            container.Pdf = value;

            return this;
        }

        public PropertyGridMessagesCommandsSettingsBuilder<T> Search(string value)
        {
            container.Search = value;

            return this;
        }

        /// <summary>
        /// Null or empty strings are stored as given; no check happens here.
        /// </summary>
        public PropertyGridMessagesCommandsSettingsBuilder<T> Sort(string value)
        {
            container.Sort = value;

            return this;
        }
    }
}
