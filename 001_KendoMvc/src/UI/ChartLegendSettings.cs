/*
 * Turns the chart legend's server-side settings into a dictionary of camel-cased option names for
 * the client-side widget. Scalar properties are nullable, and each one is written only when it
 * holds a value. Nested settings objects are created with the instance and exposed read-only. Each
 * of them serializes itself into a sub-dictionary, which is kept only if it is non-empty. Callers
 * configure this object and its children, then call Serialize to get the whole tree; options left
 * unset are absent rather than written as null.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendSettings</b> serialization class
    /// </summary>
    public class ChartLegendSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        public Dictionary<string, object> Serialize()
        {
            // This is the public entry point. The work happens in the virtual SerializeSettings,
            // so a derived class can change the output while callers keep the same method.
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the Legend.align CSS property.
        /// </summary>
        public string? Align { get; set; }
    
        /// <summary>
        /// Provides access to settable Background properties.
        /// </summary>
        public ChartLegendBackgroundSettings<T> Background { get; } = new ChartLegendBackgroundSettings<T>();
    
        /// <summary>
        /// Border, like the other get-only child settings here, cannot be replaced, only configured
        /// in place, so it is never null when SerializeSettings reads it.
        /// </summary>
        public ChartLegendBorderSettings<T> Border { get; } = new ChartLegendBorderSettings<T>();
    
        public ChartLegendFocusHighlightSettings<T> FocusHighlight { get; } = new ChartLegendFocusHighlightSettings<T>();
    
        /// <summary>
        /// If the nested labels use TemplateId, their own Chart must be set before serializing,
        /// because that branch dereferences it to build the element selector.
        /// </summary>
        public ChartLegendInactiveItemsSettings<T> InactiveItems { get; } = new ChartLegendInactiveItemsSettings<T>();

        /// <summary>
        /// Provides access to settable Item properties.
        /// </summary>
        public ChartLegendItemSettings<T> Item { get; } = new ChartLegendItemSettings<T>();
    
        /// <summary>
        /// Provides access to settable Labels properties.
        /// </summary>
        public ChartLegendLabelsSettings<T> Labels { get; } = new ChartLegendLabelsSettings<T>();
        public ChartLegendMarginSettings<T> Margin { get; } = new ChartLegendMarginSettings<T>();
    
        /// <summary>
        /// Specifies the Legend.offsetX position.
        /// </summary>
        public double? OffsetX { get; set; }
    
        /// <summary>
        /// Specifies the Legend.offsetY position.
        /// </summary>
        public double? OffsetY { get; set; }
    
        public ChartLegendPaddingSettings<T> Padding { get; } = new ChartLegendPaddingSettings<T>();
    
        /// <summary>
        /// Specifies the Legend.position CSS property.
        /// </summary>
        public ChartLegendPosition? Position { get; set; }

        public double? Height { get; set; }

        public ChartLegendOrientation? Orientation { get; set; }

        public bool? Reverse { get; set; }

        public double? Spacing { get; set; }

        public ChartLegendTitleSettings<T> Title { get; } = new ChartLegendTitleSettings<T>();

        public bool? Visible { get; set; }

        public double? Width { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary is built on every call, so repeated serialization reflects the
            // current property values.
            var result = new Dictionary<string, object>();

            // A null Align short-circuits to false through the null-conditional and the coalesce,
            // so no align key is written.
            if (Align?.HasValue() ?? false)
            {
                result["align"] = Align;
            }
            // Each child dictionary is checked with Any, so a child whose dictionary is empty adds
            // no key. For example, with Margin.Top = 5 and OffsetX = 10 set, the result gets
            // margin: { top: 5 } and offsetX: 10.
            var backgroundSettings = Background.Serialize();
            if (backgroundSettings.Any())
            {
                result["background"] = backgroundSettings;
            }
            var borderSettings = Border.Serialize();
            if (borderSettings.Any())
            {
                result["border"] = borderSettings;
            }
            var focusHighlightSettings = FocusHighlight.Serialize();
            if (focusHighlightSettings.Any())
            {
                result["focusHighlight"] = focusHighlightSettings;
            }
            var inactiveItemsSettings = InactiveItems.Serialize();
            if (inactiveItemsSettings.Any())
            {
                result["inactiveItems"] = inactiveItemsSettings;
            }
            var itemSettings = Item.Serialize();
            if (itemSettings.Any())
            {
                result["item"] = itemSettings;
            }
            var labelsSettings = Labels.Serialize();
            if (labelsSettings.Any())
            {
                result["labels"] = labelsSettings;
            }
            var marginSettings = Margin.Serialize();
            if (marginSettings.Any())
            {
                result["margin"] = marginSettings;
            }
            if (OffsetX.HasValue)
            {
                result["offsetX"] = OffsetX;
            }
            if (OffsetY.HasValue)
            {
                result["offsetY"] = OffsetY;
            }
            var paddingSettings = Padding.Serialize();
            if (paddingSettings.Any())
            {
                result["padding"] = paddingSettings;
            }
            if (Position.HasValue)
            {
                // Enum options go through the Serialize extension rather than being stored as the
                // raw enum. The numeric and boolean options, by contrast, are stored as the
                // nullable value itself.
                result["position"] = Position.Serialize();
            }
            if (Height.HasValue)
            {
                result["height"] = Height;
            }
            if (Orientation.HasValue)
            {
                result["orientation"] = Orientation.Serialize();
            }
            if (Reverse.HasValue)
            {
                // A Reverse or Visible of false is still written, since only HasValue is checked;
                // only null leaves the key out.
                result["reverse"] = Reverse;
            }
            if (Spacing.HasValue)
            {
                result["spacing"] = Spacing;
            }
            var titleSettings = Title.Serialize();
            if (titleSettings.Any())
            {
                result["title"] = titleSettings;
            }
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            // The Chart property is never written into the result; it only links this object to
            // its owning chart.
            return result;
        }
    }
}
