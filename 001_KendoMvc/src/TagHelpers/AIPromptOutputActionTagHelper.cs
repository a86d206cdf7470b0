using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Razor.Runtime;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper for the actions of the prompt output.
    /// </summary>
    [HtmlTargetElement("aiprompt-output-action", ParentTag = "output-actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class AIPromptOutputActionTagHelper : OutputActionTagHelper
    {
        /// <summary>
        /// Gets the iconSettings config which will be passed to the AIPromptOutputAction constructor.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        [HtmlAttributeNotBound]
        public AIPromptOutputActionIconSettingsTagHelper IconSettings
        {
            get;
            set;
        }

        /// <summary>
        /// The type of the action button.
        /// </summary>
        /// <value><c>"button"</c> by default.</value>
        public ItemType? Type
        {
            get;
            set;
        }
        /// <summary>
        /// Appends to the enclosing output-actions collection, so actions keep markup order.
        /// Outside that parent it is not added anywhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptOutputActionsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptOutputActionsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Returns a <see cref="Dictionary{TKey,TValue}" /> that represents the current object.
        /// </summary>
        /// <returns>A <see cref="Dictionary{TKey,TValue}" /> that represents the current object.</returns>
        public Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base Serialize output. The icon and type keys below overwrite any
            // keys of the same name from it.
            var settings = Serialize();

            if (IconSettings != null)
            {
                var iconSettingsSettings = IconSettings.Serialize();

                // Empty icon settings are left out instead of sending an empty object.
                if (iconSettingsSettings.Any())
                {
                    settings["icon"] = iconSettingsSettings;
                }
            }

            if (Type.HasValue)
            {
                // Sends the client form of the enum. When Type is unset, the client default
                // applies.
                settings["type"] = Type.Value.Serialize();
            }

            return settings;
        }
    }
}
