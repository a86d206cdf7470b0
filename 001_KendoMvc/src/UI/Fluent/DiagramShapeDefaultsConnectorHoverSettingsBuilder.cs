/*
 * Configures the hover look of default connectors. Fill and Stroke each take either a string,
 * stored in FillValue or StrokeValue, or a configurator. A configurator is run at once with a
 * child builder wrapped around the container's Fill or Stroke object. All four methods change the
 * caller's settings object in place and return this builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsConnectorHoverSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorHoverSettingsBuilder(DiagramShapeDefaultsConnectorHoverSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }
        public DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeDefaultsConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }
        public DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }
        public DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator runs before this method returns, so any values it sets are already
            // stored when the chain goes on. Calling the string overload as well leaves
            // StrokeValue set beside the Stroke object.
            configurator(new DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
