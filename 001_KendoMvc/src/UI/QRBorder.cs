using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the QR code border settings.
    /// </summary>
    #region <doc-tutorial>
    /// <code lang="CS">
    /// @(Html.Kendo().QRCode()
    ///     .Name("qrCode")
    ///     .Value("https://www.example.com")
    ///     .Border(border => border
    ///         .Width(2)
    ///         .Color("#ff6358")
    ///     )
    /// )
    /// </code>
    #endregion
    public class QRBorder : JsonObject
    {
        /// <summary>
        /// The border color of the QR code.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The width of the border around the QR code.
        /// </summary>
        public int? Width { get; set; }

        /// <summary>
        /// True when at least one of color or width is set; an empty color string counts as unset.
        /// </summary>
        public bool ShouldSerialize()
        {
            return !string.IsNullOrEmpty(Color) || Width.HasValue;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Width.HasValue)
            {
                // A width of zero is still written, since only a missing value is skipped.
                json["width"] = Width;
            }

            if (!string.IsNullOrEmpty(Color))
            {
                json["color"] = Color;
            }
        }
    }
}
