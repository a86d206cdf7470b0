/*
 * Appends default connectors to the list it was handed, one per Add call, and returns a builder
 * bound to each new entry.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds the connectors every shape gets.
    /// </summary>
    public class DiagramShapeDefaultsSettingsConnectorFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel>> container;

        public DiagramShapeDefaultsSettingsConnectorFactory(List<DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        /// <summary>
        /// The connector joins the list before its builder is returned, so it stays there even if
        /// the caller sets nothing on it; list order follows the order of the Add calls.
        /// </summary>
        public virtual DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Add()
        {
            var connector = new DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel>();
            container.Add(connector);
            return new DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel>(connector);
        }
    }
}
