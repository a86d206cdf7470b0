using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// A run of text drawn at the point with a CSS font shorthand.
    /// </summary>
    public class TextGeometry : GeometryBase
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the CSS font, e.g. "italic 700 12px 'Arial'".
        /// </summary>
        public string Font { get; set; }

        public TextGeometry() : base()
        {
            Type = GeometryType.Text;
        }

        public override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();
            result["text"] = Text;
            result["font"] = Font;
            return result;
        }
    }
}
