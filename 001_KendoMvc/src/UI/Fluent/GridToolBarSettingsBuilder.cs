/*
 * Entry point of the grid toolbar configuration. It wraps the toolbar settings and hands out
 * command and overflow builders that write into the same settings. Items and Overflow call the
 * given delegate at once and then return this builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.Infrastructure;

    public class GridToolBarSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Passed to every command factory so that default texts come from the grid's command
        /// messages.
        /// </summary>
        private readonly GridMessagesCommandsSettings messagesCommandsSettings;

        public GridToolBarSettingsBuilder(GridToolBarSettings<T> container, GridMessagesCommandsSettings messagesSettings)
        {
           Container = container;
           messagesCommandsSettings = messagesSettings;
        }

        protected GridToolBarSettings<T> Container
        {
            get;
            private set;
        }
        public GridToolBarSettingsBuilder<T> Items(Action<GridToolBarCommandFactoryBase<T>> configurator)
        {
            // Each call makes a new factory over the same Container, so commands from several
            // Items calls add up. The base factory is passed, so the Template methods of the
            // derived factory cannot be reached here.
            configurator(new GridToolBarCommandFactoryBase<T>(Container, messagesCommandsSettings));

            return this;
        }

        public GridToolBarSettingsBuilder<T> Overflow(Action<GridToolbarOverflowSettingsBuilder> configurator)
        {
            // The builder wraps Container.Overflow, so values written by the delegate land in the
            // toolbar settings.
            configurator(new GridToolbarOverflowSettingsBuilder(Container.Overflow));

            return this;
        }

        public GridToolBarSettingsBuilder<T> ShowInactiveTools(bool value)
        {
            Container.ShowInactiveTools = value;

            return this;
        }
    }
}
