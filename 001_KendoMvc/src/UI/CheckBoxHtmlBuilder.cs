/*
 * Renders a checkbox as two inputs with the same name. The visible checkbox posts "true" and the
 * hidden input that follows it posts "false", so a submitted form carries a value for the field
 * whether or not the box is ticked. Build returns both nodes, in that order, from the overridable
 * CreateElement. AddEventAttributes maps client event handlers to data- attributes on a node it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Linq.Expressions;
    using System.IO;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    public class CheckBoxHtmlBuilder
    {
        private readonly CheckBox component;

        public CheckBoxHtmlBuilder(CheckBox component)
        {
            this.component = component;
        }

        public IEnumerable<IHtmlNode> Build()
        {
            return CreateElement();
        }

        protected virtual IEnumerable<IHtmlNode> CreateElement()
        {
            // the checkbox element
            var checkbox = new HtmlElement("input");

            // the hidden element after the chechbox
            var hidden = new HtmlElement("input");

            var checkboxAttributes = new Dictionary<string, object>
            {
                { "id", component.Id },
                { "value", "true" },
                { "type", "checkbox" },
                { "name", component.Name },
                { "data-role", "checkbox" }
            };

            var hiddenAttributes = new Dictionary<string, object>
            {
                { "type","hidden"},
                { "name", component.Name },
                { "value", "false" }
            };

            // User HTML attributes are added only for keys that are not already present, so the
            // fixed id, value, type, name and data-role always win. For example, a supplied class
            // is added, but a supplied type="radio" is dropped. The hidden input receives none of
            // these attributes.
            component.HtmlAttributes.ToList().ForEach(x =>
            {
                if (!checkboxAttributes.ContainsKey(x.Key))
                {
                    checkboxAttributes.Add(x.Key, x.Value);
                }
            });

            checkbox.Attributes(checkboxAttributes);
            hidden.Attributes(hiddenAttributes);

            // The checkbox comes first, so a ticked box posts "true" ahead of the hidden "false"
            // under the same name.
            return new List<IHtmlNode> { checkbox, hidden };
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var kvp in events)
            {
                var eventHandler = kvp.Value as ClientHandlerDescriptor;
                // Each event key is prefixed with data-, and the handler name becomes the value.
                // Handlers without a name produce no attribute.
                var attributeName = "data-" + kvp.Key;

                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
