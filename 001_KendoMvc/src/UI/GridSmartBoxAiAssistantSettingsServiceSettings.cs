/*
 * Collects the options for a service request and turns them into a dictionary. SerializeSettings
 * writes Url first, and Serialize then adds the data and headers entries on top of that
 * dictionary.
 */
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class GridSmartBoxAiAssistantSettingsServiceSettings<T> where T : class
    {
        /// <summary>
        /// Serializes settings into Dictionary.
        /// </summary>
        /// <returns>A Dictionary of the settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            var settings = this.SerializeSettings();

            // The data key can come from three sources, checked in this order; each later match
            // overwrites the earlier one, so DataDelegate wins over DataHandler, which wins over
            // Data.
            if (this.Data != null)
            {
                settings["data"] = Data;
            }
            if (this.DataHandler.HasValue())
            {
                // The handler name is wrapped in a ClientHandlerDescriptor by name, not written as
                // a plain string.
                settings["data"] = new ClientHandlerDescriptor { HandlerName = DataHandler };
            }
            if (DataDelegate != null)
            {
                settings["data"] = new ClientHandlerDescriptor { TemplateDelegate = DataDelegate };
            }
            if (this.Headers != null)
            {
                settings["headers"] = Headers;
            }
            return settings;
        }

        public string Url
        {
            get;
            set;
        }

        public object Data
        {
            get;
            set;
        }

        public string DataHandler
        {
            get;
            set;
        }

        public System.Func<object, object> DataDelegate
        {
            get;
            set;
        }

        public object Headers
        {
            get;
            set;
        }

        /// <summary>
        /// Grid is not written by either serialize method.
        /// </summary>
        public Kendo.Mvc.UI.Grid<T> Grid
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null Url is skipped by the null-conditional check, which leaves the dictionary
            // with no url key.
            if (this.Url?.HasValue() == true)
                {
                      settings["url"] = Url;
            }
            return settings;
        }
    }
}
