using System.Collections.Generic;
using System.Linq;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// One subpath: a start point, its segments and whether it closes back to the start.
    /// </summary>
    public class PathFigure
    {
        /// <summary>
        /// Gets or sets a list of path segments.
        /// </summary>
        /// <value>
        /// The path segments.
        /// </value>
        public List<PathSegment> PathSegments { get; set; }

        /// <summary>
        /// Gets or sets the starting point.
        /// </summary>
        /// <value>
        /// The point.
        /// </value>
        public Point Point { get; set; }

        /// <summary>
        /// Gets or sets whether the figure is closed.
        /// </summary>
        /// <value>
        /// The closed.
        /// </value>
        public bool Closed { get; set; }

        /// <summary>
        /// Adds a segment to the figure.
        /// </summary>
        /// <param name="segment">The segment to add.</param>
        internal void AddSegment(PathSegment segment)
        {
            // Created on first use so a figure built without a list still accepts segments.
            if (this.PathSegments == null)
            {
                this.PathSegments = new List<PathSegment>();
            }

            this.PathSegments.Add(segment);
        }

        /// <summary>
        /// Serializes the figure.
        /// </summary>
        /// <returns>A serialized figure.</returns>
        internal Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();
            // Serialize throws if PathSegments is null; only AddSegment guards against that.
            var segments = PathSegments.Select(segment => segment.Serialize());

            // A figure with no segments leaves out the "segments" key.
            if (segments.Any())
            {
                result["segments"] = segments;
            }

            result["point"] = Point.ToArray();
            result["closed"] = Closed;

            return result;
        }
    }
}
