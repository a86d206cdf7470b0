using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the QR code overlay settings.
    /// </summary>
    #region <doc-tutorial>
    /// <code lang="CS">
    /// @(Html.Kendo().QRCode()
    ///     .Name("qrCode")
    ///     .Value("https://www.example.com")
    ///     .Overlay(overlay => overlay.Height(5).Width(5))
    /// )
    /// </code>
    #endregion
    public class QRCodeOverlay
    {
        /// <summary>
        /// The image height in value units to fit inside the center of the QR code.
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// Defines the overlay type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The URL of the image to be displayed in the center of the QR code.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// The image width in value units to fit inside the center of the QR code.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Builds the client dictionary directly instead of deriving from JsonObject; keys appear
        /// only for values that are set.
        /// </summary>
        public Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A height or width of zero is kept, because only null is skipped.
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
