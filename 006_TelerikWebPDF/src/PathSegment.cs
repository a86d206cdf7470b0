/*
 * Base for line and Bezier segments; each segment serializes to a single points key.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Web.PDF
{
    public abstract class PathSegment
    {
        /// <summary>
        /// Serializes the segment.
        /// </summary>
        /// <returns>The serialized segment.</returns>
        public virtual Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // ToArray throws NotSupportedException for any subclass other than LineSegment or
            // BezierSegment.
            result["points"] = this.ToArray();

            return result;
        }
    }
}
