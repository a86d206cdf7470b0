namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// The TagHelper for configuring mousewheel settings within zoomable chart settings.
    /// </summary>
    [HtmlTargetElement("mousewheel", ParentTag = "zoomable", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartZoomableMousewheelSettingsTagHelper : TagHelperChildBase
    {
        #region Ctor
        /// <summary>
        /// Creates a new instance of the <see cref="ChartZoomableMousewheelSettingsTagHelper"/> class.
        /// </summary>
        public ChartZoomableMousewheelSettingsTagHelper()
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
            // This attaches only when a zoomable tag helper is registered. Assigning Mousewheel
            // replaces any earlier one, so for repeated tags the last processed wins.
            var parentTagHelperType = typeof(ChartZoomableSettingsTagHelper);
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ChartZoomableSettingsTagHelper).Mousewheel = this;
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
        /// Indicates whether zooming with the mouse wheel is enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// The rate at which the chart will zoom after scrolling 360 degrees with the mouse wheel. For example, if the scroll rate is 0.25, 
        /// the chart will be transformed to a quarter its size after scrolling 360 degrees.
        /// </summary>
        public double? Rate { get; set; }

        /// <summary>
        /// Specifies whether one or both axes will be locked by zooming.
        /// </summary>
        public ChartAxisLock? Lock { get; set; }
        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            // Enabled is not written here. The parent zoomable settings read it directly and
            // decide between emitting this object and a plain false. For example, Enabled=false
            // with Rate=0.5 ends up on the client as mousewheel: false.
            var result = new Dictionary<string, object>();

            // The rate is passed through unchecked. No range is enforced for it on this side.
            if (Rate.HasValue) result["rate"] = Rate;

            if (Lock.HasValue) result["lock"] = ChartAxisLockExtensions.Serialize(Lock);

            return result;
        }

        #endregion
    }
}
