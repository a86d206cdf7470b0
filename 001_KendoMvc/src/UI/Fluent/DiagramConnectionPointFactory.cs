/*
 * Adds connection points to a list the caller owns. Each Add appends one new
 * DiagramConnectionPoint and returns a builder wrapping it, so settings made through the builder
 * land on the listed point.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionPointFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramConnectionPoint> container;

        public DiagramConnectionPointFactory(List<DiagramConnectionPoint> container)
        {
            this.container = container;
        }

        public virtual DiagramConnectionPointBuilder<TShapeModel, TConnectionModel> Add()
        {
            var connectionPoint = new DiagramConnectionPoint();
            container.Add(connectionPoint);
            return new DiagramConnectionPointBuilder<TShapeModel, TConnectionModel>(connectionPoint);
        }
    }
}
