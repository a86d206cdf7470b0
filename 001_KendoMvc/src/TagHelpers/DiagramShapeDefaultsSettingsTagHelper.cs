/*
 * Collects a diagram's shape-defaults element into the shapeDefaults dictionary. The instance
 * attaches itself as ShapeDefaults on the diagram helper. Its content, center, accessibility and
 * connector-defaults children are kept in properties, and Serialize merges their dictionaries
 * after the scalar attributes. The diagram helper drops the whole entry when the result is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The defaults of the diagram's shapes (&lt;shape-defaults&gt; in &lt;kendo-diagram&gt;).
    /// </summary>
    [HtmlTargetElement("shape-defaults", ParentTag = "kendo-diagram", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("content", "center", "accessibility", "connector-defaults")]
    [SuppressTagRendering]
    public class DiagramShapeDefaultsSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public DiagramShapeDefaultsContentSettingsTagHelper Content { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeDefaultsCenterSettingsTagHelper Center { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeDefaultsAccessibilitySettingsTagHelper Accessibility { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeDefaultsConnectorDefaultsSettingsTagHelper ConnectorDefaults { get; set; }

        public string Type { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public string Fill { get; set; }

        public bool? Editable { get; set; }

        public bool? Selectable { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches only when a DiagramTagHelper is registered under its type key; otherwise
            // these defaults reach no diagram.
            Type key = typeof(DiagramTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramTagHelper).ShapeDefaults = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            if (Fill.HasValue())
            {
                settings["fill"] = Fill;
            }
            // Editable and Selectable are written here only as plain booleans; this class has no
            // nested editable or selectable child.
            if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }
            if (Selectable.HasValue)
            {
                settings["selectable"] = Selectable;
            }
            // A missing child gives null and an empty one gives no entries, and AddChild skips
            // both, so only children with entries appear.
            AddChild(settings, "content", Content?.Serialize());
            AddChild(settings, "center", Center?.Serialize());
            AddChild(settings, "accessibility", Accessibility?.Serialize());
            AddChild(settings, "connectorDefaults", ConnectorDefaults?.Serialize());
            return settings;
        }

        /// <summary>
        /// A key is set only for a non-null, non-empty child dictionary, the same rule as the
        /// AddChild copies in DiagramShapeTagHelper and DiagramTagHelper.
        /// </summary>
        private static void AddChild(Dictionary<string, object> settings, string key, IDictionary<string, object> child)
        {
            if (child != null && child.Any())
            {
                settings[key] = child;
            }
        }
    }
}
