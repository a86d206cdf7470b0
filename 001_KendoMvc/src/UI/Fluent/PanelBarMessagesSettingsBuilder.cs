/*
 * Writes the PanelBar's loading, failed-request and retry texts into the settings object passed
 * in. PanelBarBuilder.Messages passes the component's own Messages object, so each setter changes
 * the component directly and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets the messages of a PanelBar.
    /// </summary>
    public class PanelBarMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly PanelBarMessagesSettings container;

        public PanelBarMessagesSettingsBuilder(PanelBarMessagesSettings settings)
        {
            container = settings;
        }

        public PanelBarMessagesSettingsBuilder Loading(string value)
        {
            container.Loading = value;
            return this;
        }

        public PanelBarMessagesSettingsBuilder RequestFailed(string value)
        {
            container.RequestFailed = value;
            return this;
        }

        public PanelBarMessagesSettingsBuilder Retry(string value)
        {
            container.Retry = value;
            return this;
        }
    }
}
