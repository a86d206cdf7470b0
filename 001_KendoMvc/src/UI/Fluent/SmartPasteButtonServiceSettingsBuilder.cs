/*
 * Configures the service request settings of the smart paste button, editing in place the settings
 * object it receives, which is typed as AIPromptServiceSettings.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class SmartPasteButtonServiceSettingsBuilder : IHideObjectMembers
    {
        private readonly AIPromptServiceSettings container;

        public SmartPasteButtonServiceSettingsBuilder(AIPromptServiceSettings settings)
        {
            container = settings;
        }

        public SmartPasteButtonServiceSettingsBuilder Url(string value)
        {
            container.Url = value;
            return this;
        }

        public SmartPasteButtonServiceSettingsBuilder Headers(object value) {
            container.Headers = value;
            return this;
        }

        /// <summary>
        /// The delegate and the string handler go to separate properties, DataDelegate and
        /// DataHandler, so calling one overload does not clear the other.
        /// </summary>
        public SmartPasteButtonServiceSettingsBuilder Data(Func<dynamic, object> handler) {
            container.DataDelegate = handler;
            return this;
        }

        public SmartPasteButtonServiceSettingsBuilder Data(string handler) {
            container.DataHandler = handler;
            return this;
        }

        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
