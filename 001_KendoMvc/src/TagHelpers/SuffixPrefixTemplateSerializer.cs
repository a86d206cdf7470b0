/*
 * Puts a suffix or prefix template name into the settings as a client handler reference under the
 * single key `template`.
 */
using Kendo.Mvc.UI;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    internal static class SuffixPrefixTemplateSerializer
    {
        private const string SUFFIX_TEMPLATE_NAME = "suffix-template";

        private const string PREFIX_TEMPLATE_NAME = "prefix-template";

        /// <summary>
        /// If both templates are present, the suffix wins and the prefix is ignored. If neither is
        /// present, the settings are left unchanged.
        /// </summary>
        internal static void SerializeTemplateComponent(IDictionary<string, string> templates, IDictionary<string, object> settings)
        {
            if (templates.ContainsKey(SUFFIX_TEMPLATE_NAME))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = templates[SUFFIX_TEMPLATE_NAME] };
            }
            else if (templates.ContainsKey(PREFIX_TEMPLATE_NAME))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = templates[PREFIX_TEMPLATE_NAME] };
            }
        }
    }
}
