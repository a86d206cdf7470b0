namespace Kendo.Mvc.TagHelpers.CommonTagHelpers
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the base class for AI service tag helpers in the Kendo MVC framework.
    /// </summary>
    /// <remarks>
    /// This abstract class provides common functionality for building AI-related tag helpers,
    /// including URL configuration. Derived classes implement specific AI functionality such as
    /// tool calls or service configurations while reusing the base URL handling logic.
    /// </remarks>
    public abstract class AIServiceBaseTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Gets or sets the endpoint URL for the AI service.
        /// </summary>
        /// <value>The URL string pointing to the AI service endpoint.</value>
        /// <remarks>
        /// This property configures the base URL for AI service communication. Derived tag helpers
        /// use this URL as the endpoint for their respective AI operations (tool definitions,
        /// service configurations, etc.). The URL can point to external AI services or internal
        /// controller endpoints.
        /// </remarks>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets additional data to be sent with every request to the AI service.
        /// </summary>
        /// <value>The request data as an object, supporting objects, delegates, or handler names.</value>
        /// <remarks>
        /// This property allows you to include additional context or parameters with each AI service
        /// request. It supports three formats:
        /// - Direct object: Passed directly in the request
        /// - Delegate function: Evaluated on the client to produce the data
        /// - Handler name: A string reference to a JavaScript function that provides the data
        /// </remarks>
        public object RequestData { get; set; }

        /// <summary>
        /// Gets or sets the name of a JavaScript function that provides request data for each AI service request.
        /// </summary>
        /// <value>The JavaScript handler function name as a string.</value>
        /// <remarks>
        /// This property specifies a client-side JavaScript function that returns additional data
        /// to be included with each AI service request. The handler function is called before
        /// any call to the AI service, allowing for dynamic data generation based on the current
        /// client state.
        /// </remarks>
        public string RequestDataHandler { get; set; }

        /// <summary>
        /// Gets or sets a delegate that dynamically provides additional request data for AI service calls.
        /// </summary>
        /// <value>A function that receives context and returns the request data object.</value>
        /// <remarks>
        /// This property allows for dynamic request data generation where the additional data is evaluated
        /// in the context of the client's component. When an AI service call is about to be performed,
        /// the delegate function is called with the client context, and its return value becomes
        /// the request data. This enables data sources that depend on the current state of the parent component.
        /// </remarks>
        public Func<object, object> RequestDataDelegate { get; set; }

        /// <summary>
        /// Gets or sets custom HTTP headers to be included with every AI service request.
        /// </summary>
        /// <value>The headers configuration, supporting strings, dictionaries, arrays, or delegate functions.</value>
        /// <remarks>
        /// This property allows you to specify custom HTTP headers that will be sent with every AI service
        /// request. The value can be provided in multiple formats to accommodate different use cases:
        /// - Single string header name
        /// - Dictionary of key-value pairs with header names and values
        /// - Array of header names
        /// - Delegate function that generates headers dynamically
        /// - HandlerDescriptor object for advanced scenarios
        /// </remarks>
        public object Headers { get; set; }

        /// <summary>
        /// Builds the options read by the client-side component. Only configured settings appear,
        /// so an instance with nothing set yields an empty dictionary and the client falls back to
        /// its own defaults.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Both null and values that fail HasValue (such as an empty string) leave "url" out
            // rather than sending a blank endpoint.
            if (this.Url != null && this.Url.HasValue())
            {
                result["url"] = this.Url;
            }

            if (this.RequestData != null)
            {
                result["data"] = this.RequestData;
            }

            // A handler name replaces any RequestData object set above, and is itself replaced by
            // a delegate below. For example, setting RequestData and RequestDataHandler =
            // "getData" sends only the handler reference.
            if (this.RequestDataHandler.HasValue())
            {
                // The handler name is wrapped in a ClientHandlerDescriptor instead of being sent
                // as a string, so the client treats it as a function reference to call rather than
                // as literal data.
                result["data"] = new ClientHandlerDescriptor { HandlerName = this.RequestDataHandler };
            }

            // RequestDataDelegate is checked last so it takes precedence: when several data
            // sources are set, each later check overwrites "data", and the order is delegate, then
            // handler name, then RequestData.
            if (this.RequestDataDelegate != null)
            {
                result["data"] = new ClientHandlerDescriptor { TemplateDelegate = this.RequestDataDelegate };
            }

            if (this.Headers != null)
            {
                // Headers goes through in any of its supported shapes (string, dictionary, array,
                // delegate or descriptor); a null value omits the "headers" key entirely.
                result["headers"] = this.Headers;
            }

            return result;
        }
    }
}
