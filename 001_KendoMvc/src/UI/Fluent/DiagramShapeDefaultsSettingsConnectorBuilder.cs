/*
 * Configures one default connector, such as the one
 * DiagramShapeDefaultsSettingsConnectorFactory.Add creates and adds to the defaults list. Each
 * setter writes one property of that object and returns this builder. Fill and Stroke each come in
 * two forms: a string stored in FillValue or StrokeValue, and a delegate that gets a sub-builder
 * over the nested Fill or Stroke object at once. Position stores a client handler name.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets one connector every shape gets: its name, size, position and look.
    /// </summary>
    public class DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Held by reference, so when it came from the factory every change already shows in the
        /// defaults list.
        /// </summary>
        private readonly DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel> container;

        public DiagramShapeDefaultsSettingsConnectorBuilder(DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }

        /// <summary>
        /// Offset is a double passed through unchecked; no sign or range is enforced here.
        /// </summary>
        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            container.Offset = value;
            return this;
        }

        /// <summary>
        /// The string forms write FillValue and StrokeValue, separate from the nested Fill and
        /// Stroke objects, so using both forms stores both values.
        /// </summary>
        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            container.FillValue = value;
            return this;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeDefaultsConnectorFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Stroke(string value)
        {
            container.StrokeValue = value;
            return this;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeDefaultsConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }

        /// <summary>
        /// The name of a JavaScript function that returns the connector's position from the shape.
        /// </summary>
        public DiagramShapeDefaultsSettingsConnectorBuilder<TShapeModel, TConnectionModel> Position(string handler)
        {
            // Builds a new ClientHandlerDescriptor on every call, setting only HandlerName. A
            // second call discards the first descriptor rather than editing it, and a null or
            // empty name is stored as given.
            container.Position = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }
    }
}
