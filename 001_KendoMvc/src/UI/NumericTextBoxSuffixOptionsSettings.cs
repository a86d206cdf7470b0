using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Suffix adornment options for NumericTextBox&lt;T&gt;.
    /// </summary>
    public class NumericTextBoxSuffixOptionsSettings<T> where T : struct
    {
        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;String, Object&gt;"/> that represents the current instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the icon CSS class or name displayed in the suffix adornment.
        /// If set, takes precedence over the templateId, template, and separator settings
        /// </summary>
        public string Icon
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a nested object for configuring properties of the suffix adornment icon.
        /// </summary>
        public NumericTextBoxSuffixOptionsIconSettings<T> IconSettings { get; } = new NumericTextBoxSuffixOptionsIconSettings<T>();

        /// <summary>
        /// The content of the NumericTextBox suffix
        /// </summary>
        public string Template
        {
            get;
            set;
        }

        /// <summary>
        /// The identifier of a DOM element with the content of the NumericTextBox suffix.
        /// </summary>
        public string TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// The Template Javascript handler of the NumericTextBox.
        /// </summary>
        public string TemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// If set to `true`, the suffix adornment will show a vertical line on its end border and will act like an Input Group Addon.
        /// </summary>
        public bool? Separator
        {
            get;
            set;
        }

        /// <summary>
        /// NumericTextBox instance.
        /// </summary>
        public NumericTextBox<T> NumericTextBox
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // The Icon string takes precedence. IconSettings is used only when Icon fails
            // HasValue, and is written only if it produced at least one key, so an untouched
            // IconSettings adds nothing.
            if (Icon.HasValue())
            {
                result["icon"] = Icon;
            } else
            {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any()) 
                {
                    result["icon"] = iconSettings;
                }
            }

            // Precedence here is id, then handler, then inline Template. The MultiViewCalendar
            // month templates differ: there inline HTML beats the handler. IsNullOrEmpty is used,
            // so a whitespace-only id still takes this branch.
            if (!String.IsNullOrEmpty(TemplateId))
            {
                // NumericTextBox must be set here. IdSuffix and TemplateId are joined directly
                // inside jQuery('...').html().
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", this.NumericTextBox.IdSuffix, TemplateId)
                };
            }
            else if (!String.IsNullOrEmpty(TemplateHandler))
            {
                result["template"] = new ClientHandlerDescriptor()
                {
                    HandlerName = TemplateHandler
                };
            }
            else if (!String.IsNullOrEmpty(Template))
            {
                result["template"] = Template;
            }

            // Written when false as well.
            if (Separator.HasValue)
            {
                result["separator"] = Separator;
            }

            return result;
        }
    }
}
