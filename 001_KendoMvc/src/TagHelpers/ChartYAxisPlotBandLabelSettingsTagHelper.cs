namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the label element inside a chart-y-axis-plot-band element. It holds settings for
    /// its parent band. Only border, margin and padding elements may be nested in it.
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "chart-y-axis-plot-band", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "margin", "padding")]
    [SuppressTagRendering]
    public class ChartYAxisPlotBandLabelSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisPlotBandLabelSettingsTagHelper"/> class.
        /// </summary>
        public ChartYAxisPlotBandLabelSettingsTagHelper()
            : base()
        {            
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by its type key in the shared context items. When no plot
            // band is registered there, the label is dropped without error. A second label in the
            // same band replaces the first.
            var parentType = typeof(ChartYAxisPlotBandTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisPlotBandTagHelper).Label = this;
            }
        }
        
        /// <summary>
        /// Returns the option dictionary for this label, with keys only for settings that were
        /// given.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The vertical alignment of the label.
        ///
        /// The supported values are:<ul><li>'center'</li><li>'top'</li><li>'bottom'</li></ul>
        /// </summary>
        public string Align { get; set; }

        /// <summary>
        /// The background color of the label.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// The plot band label border settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisPlotBandLabelBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// The color of the label.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The font style of the label.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// The plot band label margin settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisPlotBandLabelMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// The plot band label padding settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisPlotBandLabelPaddingSettingsTagHelper Padding { get; set; }

        /// <summary>
        /// The horizontal position of the label.
        ///
        /// The supported values are:<ul><li>'left'</li><li>'center'</li><li>'side' (only if categories are specified)</li><li>'right'</li></ul>
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// The rotation angle of the label.
        /// </summary>
        public double? Rotation { get; set; }

        /// <summary>
        /// The text of the label.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// If set to <c>false</c>, the element will not be visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// A function that can be used to create a custom visual for the label.
        /// </summary>
        /// <remarks>
        /// The object passed to the function has the following fields:
        ///
        ///    <ul>
        /// <li>
        /// <strong>sender</strong>: Kendo.Mvc.UI.ChartYAxisPlotBandLabel
        /// The label which visual has been created.
        ///
        /// </li>
        /// <li>
        /// <strong>value</strong>: any
        /// The plot band value.
        ///
        /// </li>
        /// </ul>
        /// The function should return an object with the following fields in order to create a
        /// custom visual.
        ///
        ///    <ul>
        /// <li>
        /// root: null
        /// Required visual element.
        ///
        /// </li>
        /// <li>
        /// box: null
        /// Required Rect instance that contains the limits of element in the chart. In most cases it is the bounding box.
        ///
        /// </li>
        /// <li>
        /// options: null
        /// The options that have been passed in the series item.
        /// </li>
        /// </ul>
        /// </remarks>
        /// <hidden-content-warning value="The event handler is invoked with client-side data which is prone to change.  &lt;br /&gt;The event handler cannot access the entire server-side model." />
        public string Visual { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
                        
            // String settings are emitted only when set and HasValue() reports a value, so an
            // omitted attribute leaves the key out.
            if (Align?.HasValue() == true)
            {
                result["align"] = Align;
            }

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // Border, Margin and Padding cannot be set through attributes; the nested child
            // elements fill them. A child element with no settings gives an empty dictionary, and
            // then no key is written.
            if (Border != null)
            {
                var border = Border.Serialize();

                if (border.Any())
                {
                    result["border"] = border;
                }
            }

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (Font?.HasValue() == true)
            {
                result["font"] = Font;
            }

            if (Margin != null)
            {
                var margin = Margin.Serialize();

                if (margin.Any())
                {
                    result["margin"] = margin;
                }
            }

            if (Padding != null)
            {
                var padding = Padding.Serialize();

                if (padding.Any())
                {
                    result["padding"] = padding;
                }
            }

            if (Position?.HasValue() == true)
            {
                result["position"] = Position;
            }

            // Nullable numbers and flags are written whenever they were set, so a rotation of 0 or
            // visible="false" still reaches the client.
            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Text?.HasValue() == true)
            {
                result["text"] = Text;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Visual?.HasValue() == true)
            {
                // The visual is passed through CreateHandler rather than stored as the raw string.
                result["visual"] = CreateHandler(Visual);
            }
            
            return result;
        }
    }
}
