using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Stroke adds cap, join and width on top of paint options.
    /// </summary>
    public class StrokeOptions : PaintOptions
    {
        /// <summary>
        /// The line cap. Possible values: butt, round or square.
        /// </summary>
        public string LineCap { get; set; }

        /// <summary>
        /// The line join. Possible values: round, miter or bevel.
        /// </summary>
        public string LineJoin { get; set; }

        /// <summary>
        /// The stroke width.
        /// </summary>
        public double? Width { get; set; }

        public StrokeOptions(PaintOptions options) : base(options)
        {
        }

        /// <summary>
        /// Converts the geometry options to dictionary.
        /// </summary>
        /// <returns> A dictionary containing the geometry options.</returns>
        internal override Dictionary<string, object> Serialize()
        {
            // Base keys come first; empty or null stroke settings are left out.
            var result = base.Serialize();

            if (!string.IsNullOrEmpty(LineCap))
            {
                result["lineCap"] = LineCap;
            }

            if (!string.IsNullOrEmpty(LineJoin))
            {
                result["lineJoin"] = LineJoin;
            }

            if (Width != null)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
