/*
 * Fluent setters for the X and Y coordinates of one intermediate point of a connection. Each
 * writes into the point object given to the constructor and returns the builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets an intermediate point of a diagram connection.
    /// </summary>
    public class DiagramConnectionPointBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The caller's point, changed in place.
        /// </summary>
        private readonly DiagramConnectionPoint container;

        public DiagramConnectionPointBuilder(DiagramConnectionPoint point)
        {
            container = point;
        }

        public DiagramConnectionPointBuilder<TShapeModel, TConnectionModel> X(double value)
        {
            // Stored as given; the builder does no bounds check on either coordinate.
            container.X = value;
            return this;
        }

        public DiagramConnectionPointBuilder<TShapeModel, TConnectionModel> Y(double value)
        {
            container.Y = value;
            return this;
        }
    }
}
