namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    /// <summary>
    /// Maps views to lowercase option strings. Other values fall back to ToString(), and null stays
    /// null.
    /// </summary>
    internal static class ColorPickerViewExtensions
    {
        internal static string Serialize(this ColorPickerView? value)
        {
            switch (value) {
                case ColorPickerView.Gradient: return "gradient";
                case ColorPickerView.Palette: return "palette";
            }

            return value?.ToString();
        }

        /// <summary>
        /// Delegates to the nullable overload so the mapping is kept in one place.
        /// </summary>
        internal static string Serialize(this ColorPickerView value)
        {
            return Serialize((ColorPickerView?)value);
        }
    }

    /// <summary>
    /// Represents the contrast tool settings for the ColorPicker widget.
    /// </summary>
    public class ColorPickerContrastToolSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPickerContrastToolSettings" /> class.
        /// </summary>
        public ColorPickerContrastToolSettings()
        {
            Enabled = false;
        }

        /// <summary>
        /// Gets or sets whether the contrast tool is rendered and enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the color used to calculate contrast.
        /// Must be a valid color in hex or rgb format. When set to <c>null</c>,
        /// the background color is read from the computed style of the wrapper element.
        /// </summary>
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Only backgroundColor is written. Enabled is not added by this method.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (BackgroundColor.HasValue())
            {
                json["backgroundColor"] = BackgroundColor;
            }
        }
    }
}
