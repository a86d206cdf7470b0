/*
 * Path geometry that serializes the base point, size, type, clip and transform keys, plus a paths
 * entry built from each figure.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Web.PDF
{
    public class PathGeometry : GeometryBase
    {
        /// <summary>
        /// List of <see cref="PathFigure"/>.
        /// </summary>
        public List<PathFigure> Figures;

        public PathGeometry() : base()
        {
            Figures = new List<PathFigure>();
        }

        public override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();
            // Select is lazy, so the figures are serialized only when the JSON writer enumerates
            // this entry.
            result["paths"] = Figures.Select(figure => figure.Serialize());
            return result;
        }
    }
}
