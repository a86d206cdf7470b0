/*
 * Describes the AI service the client calls: a URL, request data, headers and an outputGetter
 * client handler, and writes the ones that are set to JSON. The data key has three possible
 * sources. Because each later check overwrites the same key, the last source that is set decides
 * what is sent.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the AI service settings of the AIPrompt, the InlineAIPrompt and the SmartPasteButton.
    /// </summary>
    public class AIPromptServiceSettings : JsonObject
    {
        public AIPromptServiceSettings()
        {
        }

        public string Url { get; set; }

        /// <summary>
        /// Starts as an empty descriptor and is written only when HasValue() reports content, so
        /// leaving it untouched sends no outputGetter.
        /// </summary>
        public ClientHandlerDescriptor OutputGetter { get; set; } = new ClientHandlerDescriptor();

        public object Data { get; set; }

        public string DataHandler { get; set; }

        public Func<object, object> DataDelegate { get; set; }

        public object Headers { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Url.HasValue())
            {
                json["url"] = Url;
            }

            // A handler name replaces a data object, and a delegate replaces both.
            if (Data != null)
            {
                json["data"] = Data;
            }

            if (DataHandler.HasValue())
            {
                json["data"] = new ClientHandlerDescriptor { HandlerName = DataHandler };
            }

            if (DataDelegate != null)
            {
                json["data"] = new ClientHandlerDescriptor { TemplateDelegate = DataDelegate };
            }

            if (Headers != null)
            {
                json["headers"] = Headers;
            }

            if (OutputGetter.HasValue())
            {
                json["outputGetter"] = OutputGetter;
            }
        }
    }
}
