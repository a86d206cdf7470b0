/*
 * Captures a "service" element nested in "ai-assistant-settings" and hands itself to that parent,
 * which later calls Serialize to build the service part of its settings. Serialize starts from
 * SerializeSettings (the URL) and adds request data and headers on top. The parent uses this
 * dictionary only when its own "service" attribute is empty, and only if the dictionary has at
 * least one entry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("service", ParentTag = "ai-assistant-settings", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridSmartBoxAiAssistantSettingsServiceSettingsTagHelper : TagHelperChildBase
    {
        /// Sets additional data to pass with the service requests.
        public object RequestData { get; set; }

        /// Sets the name of the JavaScript function that returns custom data.
        public string RequestDataHandler { get; set; }

        /// Sets additional headers to pass with the service requests.
        public object Headers { get; set; }

        /// <summary>Initializes the GridSmartBoxAiAssistantSettingsServiceSettingsTagHelper class.</summary>
        public GridSmartBoxAiAssistantSettingsServiceSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxAiAssistantSettingsSettingsTagHelper);

            // Without a parent entry in context.Items the helper is never attached, so its
            // settings are dropped.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxAiAssistantSettingsSettingsTagHelper;

                parent.Service = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            if (RequestData != null)
            {
                settings["data"] = RequestData;
            }

            // Runs after the RequestData check and writes the same "data" key, so when both are
            // set the handler descriptor replaces the plain object.
            if (RequestDataHandler.HasValue())
            {
                settings["data"] = new ClientHandlerDescriptor
                {
                    HandlerName = RequestDataHandler
                };
            }

            if (Headers != null)
            {
                settings["headers"] = Headers;
            }

            return settings;
        }

        /// The URL to send the request to.
        public string Url { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // The "url" key is written only when Url is non-null and HasValue returns true.
            if (Url?.HasValue() ?? false)
            {
                settings["url"] = Url;
            }

            return settings;
        }
    }
}
