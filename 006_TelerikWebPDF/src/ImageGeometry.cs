using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// An image given as a data URL, drawn at the point with the size.
    /// </summary>
    public class ImageGeometry : GeometryBase
    {
        /// <summary>
        /// Gets or sets the image as a Base64 data URL.
        /// </summary>
        public string Base64Data { get; set; }

        public ImageGeometry() : base()
        {
            Type = GeometryType.Image;
        }

        public override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();
            result["src"] = Base64Data;
            return result;
        }
    }
}
