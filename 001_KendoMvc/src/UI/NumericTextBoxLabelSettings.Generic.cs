using System;
using System.Collections.Generic;
using System.Web;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Label options for NumericTextBox&lt;T&gt;, where T is the numeric value type of the owning
    /// box.
    /// </summary>
    public class NumericTextBoxLabelSettings<T> where T : struct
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
        /// The label content. If `content` is defined, the `label` configuration property will be ignored.
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// The label content Javascript handler. If `content` is defined, the `label` configuration property will be ignored.
        /// </summary>
        public ClientHandlerDescriptor ContentHandler
        {
            get;
            set;
        }

        /// <summary>
        /// If set to `true`, the floating label behavior is enabled.
        /// </summary>
        public bool? Floating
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

            // A handler wins over Content, so setting both writes only the handler. With the
            // null-conditional and its false default, a null ContentHandler falls through to
            // Content.
            if (ContentHandler?.HasValue() ?? false)
            {
                result["content"] = ContentHandler;
            }
            else if (Content.HasValue())
            {
                result["content"] = Content;
            }

            // False is a set value and is written, so floating can be turned off explicitly.
            if (Floating.HasValue)
            {
                result["floating"] = Floating;
            }

            return result;
        }
    }
}
