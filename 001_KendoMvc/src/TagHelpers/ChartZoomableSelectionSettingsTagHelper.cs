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
    /// The TagHelper for configuring selection settings within zoomable chart settings.
    /// </summary>
    [HtmlTargetElement("selection", ParentTag = "zoomable", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartZoomableSelectionSettingsTagHelper : TagHelperChildBase
    {
        #region Ctor
        /// <summary>
        /// Creates a new instance of the <see cref="ChartZoomableSelectionSettingsTagHelper"/> class.
        /// </summary>
        public ChartZoomableSelectionSettingsTagHelper()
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
            // This attaches only when a zoomable tag helper is registered. Assigning Selection
            // replaces any earlier one, so for repeated tags the last processed wins.
            var parentTagHelperType = typeof(ChartZoomableSettingsTagHelper);
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ChartZoomableSettingsTagHelper).Selection = this;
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
        /// Indicates whether selection is enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets the keydown event that will activate selection. 
        /// If a key is specified, selection will be activated only when that key is pressed. 
        /// Supported values are "none", "shift", "ctrl" and "alt".
        /// </summary>
        public ChartActivationKey? Key { get; set; }

        /// <summary>
        /// Specifies whether one or both axes will be locked by zooming.
        /// </summary>
        public ChartAxisLock? Lock { get; set; }
        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            // Enabled is not written here. The parent zoomable settings read it directly, and
            // Enabled=false makes them emit selection: false instead of this object, even if Key
            // or Lock are set.
            var result = new Dictionary<string, object>();

            // The activation key is converted by its extension into the client-side form instead
            // of being written as the raw enum value.
            if (Key.HasValue) result["key"] = ChartActivationKeyExtensions.Serialize(Key);

            if (Lock.HasValue) result["lock"] = ChartAxisLockExtensions.Serialize(Lock);

            return result;
        }

        #endregion
    }
}
