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
    /// The TagHelper for configuring title settings of a Cartesian chart.
    /// </summary>
    [RestrictChildren("border", "margin", "padding")]
    [HtmlTargetElement("chart-y-axis-item-title", ParentTag = "y-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartYAxisTitleSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        /// <summary>
        /// A function which is called when a title is rendered.
        /// </summary>
        public string Visual { get; set; }

        #endregion

        #region Ctor
        /// <summary>
        /// Creates a new instance of the <see cref="ChartYAxisTitleSettingsTagHelper"/> class.
        /// </summary>
        public ChartYAxisTitleSettingsTagHelper()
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
            // The title is attached only when a y-axis item tag helper is registered in the
            // context items. Otherwise the settings are silently dropped and no error is raised.
            var parentTagHelperType = typeof(ChartYAxisTagHelper);
            // Assigning Title replaces any earlier value, so if a y-axis item holds two title
            // tags, the last one processed wins.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ChartYAxisTagHelper).Title = this;
            }
        }

        /// <summary>
        /// Serializes the current settings instance into a dictionary.
        /// </summary>
        /// <returns>A dictionary containing the serialized data of the current settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            var result = SerializeSettings();
            // Visual is added only here, on top of SerializeSettings. It goes through
            // CreateHandler instead of being written as a plain string, so code that calls
            // SerializeSettings directly never sees it.
            if (Visual.HasValue()) result["visual"] = CreateHandler(Visual);
            return result;
        }

        #endregion


        #region Properties

        /// <summary>
        /// The background of the title element.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// The TagHelper for the border of the title element.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisTitleBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// The color of the title text.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The font shorthand of the title text.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// The TagHelper for the margin of the title element.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisTitleMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// The TagHelper for the padding of the title element.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisTitlePaddingSettingsTagHelper Padding { get; set; }

        /// <summary>
        /// The rotation angle of the title (in deg).
        /// </summary>
        public double? Rotation { get; set; }

        /// <summary>
        /// The text of the title element.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The visibility of the title element.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// The position of the title element.
        /// </summary>
        public ChartAxisTitlePosition? Position { get; set; }

        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only settings the page author set are written. An attribute-free title yields an
            // empty dictionary, which leaves the client defaults in place.
            var result = new Dictionary<string, object>();

            if (Background.HasValue()) result["background"] = Background;

            // A nested border that serializes to nothing is left out, so an empty border child tag
            // adds no "border" key. Margin and padding below follow the same rule.
            if (Border != null)
            {
                var borderData = Border.Serialize();
                if (borderData.Any())
                {
                    result["border"] = borderData;
                }
            }

            if (Color.HasValue()) result["color"] = Color;

            if (Font.HasValue()) result["font"] = Font;

            if (Margin != null)
            {
                var marginData = Margin.Serialize();
                if (marginData.Any())
                {
                    result["margin"] = marginData;
                }
            }

            if (Padding != null)
            {
                var paddingData = Padding.Serialize();
                if (paddingData.Any())
                {
                    result["padding"] = paddingData;
                }
            }

            // HasValue tests presence, not value, so a rotation of 0 is still written and
            // overrides any client default.
            if (Rotation.HasValue) result["rotation"] = Rotation;

            if (Text.HasValue()) result["text"] = Text;

            // A false value is written explicitly, which lets a page hide a title that is shown by
            // default.
            if (Visible.HasValue) result["visible"] = Visible;

            // The enum is turned into its client-side form by the extension, not written as the
            // .NET enum value.
            if (Position.HasValue) result["position"] = ChartAxisTitlePositionExtensions.Serialize(Position);

            return result;
        }

        #endregion
    }
}
