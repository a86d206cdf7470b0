/*
 * Appends shapes to the diagram's shape list, one new DiagramShape per Add call, each with a
 * builder bound to it.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds shapes to the diagram.
    /// </summary>
    public class DiagramShapeFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramShape<TShapeModel, TConnectionModel>> container;

        public DiagramShapeFactory(List<DiagramShape<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds first and then returns the builder, so a shape that is never configured still ends
        /// up in the list.
        /// </summary>
        public virtual DiagramShapeBuilder<TShapeModel, TConnectionModel> Add()
        {
            var shape = new DiagramShape<TShapeModel, TConnectionModel>();
            container.Add(shape);
            return new DiagramShapeBuilder<TShapeModel, TConnectionModel>(shape);
        }
    }
}
