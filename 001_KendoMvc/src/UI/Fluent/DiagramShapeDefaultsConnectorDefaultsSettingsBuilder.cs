/*
 * Configures the default connectors of diagram shapes: their size, offset and appearance. Width,
 * Height and Offset are plain setters. Hover, Fill and Stroke open nested builders over the
 * matching child objects of the same settings instance, so one chain such as Width(8).Hover(h =>
 * h.Fill("red")) fills the whole tree. Fill and Stroke also accept a string, which goes to
 * FillValue or StrokeValue instead of to the child object.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The root of the tree that the nested builders write into; it is the caller's object,
        /// changed in place.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorDefaultsSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder(DiagramShapeDefaultsConnectorDefaultsSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Runs the configurator at once against the Hover child, so the nested settings are
            // stored before this method returns and the chain continues.
            configurator(new DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            // Sets FillValue only. The Fill child object stays as it was, so a later Fill(Action)
            // call still configures it.
            container.FillValue = fill;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeDefaultsConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            container.Offset = value;
            return this;
        }
    }
}
