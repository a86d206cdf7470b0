/*
 * Adds connections to a caller-owned list. Add appends a new DiagramConnection and returns a
 * builder over that same object, so builder calls made after Add change the listed entry.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramConnection> container;

        public DiagramConnectionFactory(List<DiagramConnection> container)
        {
            this.container = container;
        }

        public virtual DiagramConnectionBuilder<TShapeModel, TConnectionModel> Add()
        {
            var connection = new DiagramConnection();
            container.Add(connection);
            return new DiagramConnectionBuilder<TShapeModel, TConnectionModel>(connection);
        }
    }
}
