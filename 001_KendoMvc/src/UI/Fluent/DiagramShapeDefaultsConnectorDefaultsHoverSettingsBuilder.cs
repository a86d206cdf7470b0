/*
 * Configures the hover appearance of default connectors; fill and stroke can each be given either
 * as a single string or through a nested builder. The string overloads write FillValue or
 * StrokeValue. The Action overloads hand the container's Fill or Stroke object to a new child
 * builder. Both routes change the same settings object that the caller supplied.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsConnectorDefaultsHoverSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder(DiagramShapeDefaultsConnectorDefaultsHoverSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }
        /// <summary>
        /// The child builder wraps container.Fill itself, so the configurator's writes land on it
        /// directly. Calling the string overload as well sets FillValue, which is a separate
        /// member.
        /// </summary>
        public DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
