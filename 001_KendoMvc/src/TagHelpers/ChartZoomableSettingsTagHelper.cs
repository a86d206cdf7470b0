namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// The TagHelper for configuring zoomable settings of a Chart.
    /// </summary>
    [RestrictChildren("mousewheel", "selection")]
    [HtmlTargetElement("zoomable", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("zoomable", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartZoomableSettingsTagHelper : TagHelperChildBase
    {
        #region Ctor
        /// <summary>
        /// Creates a new instance of the <see cref="ChartZoomableSettingsTagHelper"/> class.
        /// </summary>
        public ChartZoomableSettingsTagHelper()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Asynchronously executes the tag helper with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        /// <returns>A System.Threading.Tasks.Task that on completion updates the output which will be rendered in the View.</returns>
        /// <seealso cref="Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.ProcessAsync"/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the component to its desired position in the widget tag helper.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Both permitted parents are looked up under the ChartTagHelper key. If nothing is
            // registered under that key, the zoomable settings are not attached.
            var parentTagHelperType = typeof(ChartTagHelper);
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ChartTagHelper).Zoomable = this;
            }
        }

        /// <summary>
        /// Serializes the current settings instance into a dictionary.
        /// </summary>
        /// <returns>A dictionary containing the serialized data of the current settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Indicates whether pinch zooming via touch is enabled. The behavior of zooming can be further changed by the zoomable.mousewheel and zoomable.selection settings.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// The TagHelper for configuring mousewheel settings within chart zoomable options.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartZoomableMousewheelSettingsTagHelper Mousewheel { get; set; }

        /// <summary>
        /// The TagHelper for configuring selection settings within chart zoomable options.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartZoomableSelectionSettingsTagHelper Selection { get; set; }
        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Mousewheel != null)
            {
                var mousewheelData = Mousewheel.Serialize();
                // Mousewheel has three outcomes. Non-empty data with Enabled unset or true writes
                // the object. Enabled=false writes a plain false and discards any other settings.
                // With no other settings, Enabled=true alone writes nothing, so the client default
                // applies.
                if (mousewheelData.Any() && (!Mousewheel.Enabled.HasValue || Mousewheel.Enabled.Value))
                {
                    result["mousewheel"] = mousewheelData;
                }
                else if (Mousewheel.Enabled.HasValue && !Mousewheel.Enabled.Value)
                {
                    // This writes a boolean false where other cases write an object, so the client
                    // must accept either shape under this key.
                    result["mousewheel"] = Mousewheel.Enabled;
                }
            }

            if (Selection != null)
            {
                var selectionData = Selection.Serialize();
                // Selection follows the same three outcomes as mousewheel. For example,
                // Enabled=false with Key set still yields selection: false, and Enabled=true with
                // nothing else set writes no key.
                if (selectionData.Any() && (!Selection.Enabled.HasValue || Selection.Enabled.Value))
                {
                    result["selection"] = selectionData;
                }
                else if (Selection.Enabled.HasValue && !Selection.Enabled.Value)
                {
                    result["selection"] = Selection.Enabled;
                }
            }

            return result;
        }

        #endregion
    }
}
