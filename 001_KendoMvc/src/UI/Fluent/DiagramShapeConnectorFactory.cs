/*
 * Adds shape connectors to a list supplied by the owning configuration and returns a builder for
 * each new entry.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramShapeConnector> container;

        public DiagramShapeConnectorFactory(List<DiagramShapeConnector> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Each call appends exactly one new connector to the end of the list, so connectors keep
        /// the order of the Add calls. Nothing here detects duplicates.
        /// </summary>
        public virtual DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Add()
        {
            var shapeConnector = new DiagramShapeConnector();

            container.Add(shapeConnector);

            return new DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel>(shapeConnector);
        }
    }
}

#pragma warning restore 1591
