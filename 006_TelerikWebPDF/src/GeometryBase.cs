using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Shared fields for everything drawn on a page.
    /// </summary>
    public class GeometryBase
    {
        /// <summary>
        /// Gets or sets the height of the geometry.
        /// </summary>
        /// <value>
        /// Geometry height.
        /// </value>
        public double? Height { get; set; }

        /// <summary>
        /// Gets or sets the width of the geometry.
        /// </summary>
        /// <value>
        /// Geometry width.
        /// </value>
        public double? Width { get; set; }

        /// <summary>
        /// Gets or sets whether the clipping should be applied to the geometry.
        /// </summary>
        /// <value>
        /// Clipped geometry.
        /// </value>
        public bool Clipped { get; set; }

        /// <summary>
        /// Gets or sets the drawing point.
        /// </summary>
        /// <value>
        /// Geometry drawing point.
        /// </value>
        public Point Point { get; set; }

        /// <summary>
        /// Gets or sets the drawing transfrom matrix.
        /// </summary>
        /// <value>
        /// Geometry transform matrix.
        /// </value>
        public DOMMatrix Transform { get; set; }

        /// <summary>
        /// Gets or sets the properties - fill or stroke - of the geometry. 
        /// </summary>
        /// <value>
        /// Geometry properties.
        /// </value>
        public GeometryProperties Properties { get; set; }

        /// <summary>
        /// Gets or sets the type of the geometry.
        /// </summary>
        /// <value>
        /// Geometry type.
        /// </value>
        public GeometryType Type { get; set; }

        /// <summary>
        /// Serializes the geometry settings.
        /// </summary> 
        /// <returns>Dictionary containing the geometry settings.</returns>
        public virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            result["point"] = Point.ToArray();
            // Size is written only when both values are set.
            if (Width.HasValue && Height.HasValue)
            {            
                result["size"] = new double[] {Width.Value, Height.Value };
            }
            // The type name goes lowercase, as the viewer reads it.
            result["type"] = Type.ToString().ToLower();
            result["clipped"] = Clipped;
            // ToArray reads the matrix's public properties by reflection, so it throws when
            // Transform is null.
            result["transform"] = Transform.ToArray();

            if (Properties != null)
            {

                // A filled and stroked shape carries both option keys.
                if (Properties.Fill != null)
                {
                    result["fillOptions"] = Properties.Fill.Serialize();
                }

                if (Properties.Stroke != null)
                {
                    result["strokeOptions"] = Properties.Stroke.Serialize();
                }
            }

            return result;
        }
    }
}
