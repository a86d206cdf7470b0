using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the base class for AI services configuration.
    /// </summary>
    public abstract class AIServiceBaseTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Specifies the URL of the AI service.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// A shortcut for configuring the request data.
        /// </summary>
        public object RequestData { get; set; }

        /// <summary>
        /// The name of a JavaScript function that will be used to send the request.
        /// </summary>
        public string RequestDataHandler { get; set; }

        /// <summary>
        /// A function used to format the request data.
        /// </summary>
        public System.Func<object, object> RequestDataDelegate { get; set; }

        /// <summary>
        /// Defines the HTTP headers that will be sent with the request.
        /// </summary>
        public object Headers { get; set; }

        /// <summary>
        /// Serializes the properties of the AI service into a Dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            // Only set properties become keys; with nothing configured the dictionary is empty and
            // the script falls back to its own defaults.
            var serialized = new System.Collections.Generic.Dictionary<string, object>();

            // Null or empty URLs are skipped rather than emitted as an empty "url".
            if (Url.HasValue())
            {
                serialized["url"] = Url;
            }

            if (RequestData != null)
            {
                serialized["data"] = RequestData;
            }

            // A handler name overwrites any RequestData under the same "data" key, so when several
            // are set the later assignment wins.
            if (RequestDataHandler.HasValue())
            {
                serialized["data"] = new ClientHandlerDescriptor { HandlerName = RequestDataHandler };
            }

            // Checked last, so the delegate takes precedence over both RequestData and
            // RequestDataHandler for "data".
            if (RequestDataDelegate != null)
            {
                serialized["data"] = new ClientHandlerDescriptor { TemplateDelegate = RequestDataDelegate };
            }

            if (Headers != null)
            {
                serialized["headers"] = Headers;
            }

            return serialized;
        }
    }
}
