/*
 * Sets the defaults for the diagram's shapes by writing into one DiagramShapeDefaultsSettings
 * object held by reference. Scalar setters assign a single property. Fill and Stroke write into
 * the nested Fill and Stroke objects directly instead of going through a sub-builder. The delegate
 * overloads run the caller's code at once with a sub-builder over a nested object. Connectors
 * hands over the Connectors list, so each Add in the delegate appends one default connector. Every
 * method returns this builder for chaining.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the defaults of the diagram's shapes.
    /// </summary>
    public class DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The defaults object every method writes into; the builder never replaces it.
        /// </summary>
        private readonly DiagramShapeDefaultsSettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeDefaultsSettingsBuilder(DiagramShapeDefaultsSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }

        /// <summary>
        /// Editable(bool) writes the Editable flag, while Editable(configurator) fills
        /// EditableSettings; the two are separate members, so neither call resets the other.
        /// </summary>
        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Editable(bool value)
        {
            container.Editable = value;
            return this;
        }

        /// <summary>
        /// The connector builders store a plain FillValue, but this method writes Fill.Color
        /// instead. It therefore relies on the settings object already holding a Fill instance; a
        /// null Fill would throw NullReferenceException.
        /// </summary>
        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Fill(string color)
        {
            container.Fill.Color = color;
            return this;
        }

        /// <summary>
        /// Sets color and width together, writing Stroke.Color and then Stroke.Width; this class
        /// has no overload that sets only one of them.
        /// </summary>
        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string color, double width)
        {
            container.Stroke.Color = color;
            container.Stroke.Width = width;
            return this;
        }
    

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Accessibility(Action<DiagramShapeDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>(container.Accessibility));
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Center(Action<DiagramShapeDefaultsCenterSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsCenterSettingsBuilder<TShapeModel, TConnectionModel>(container.Center));
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> ConnectorDefaults(Action<DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel>(container.ConnectorDefaults));
            return this;
        }
    

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Content(Action<DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel>(container.Content));
            return this;
        }
    

        /// <summary>
        /// The factory gets the Connectors list itself, not a copy. Connectors added in the
        /// delegate are appended to those already there, so calling Connectors twice keeps both
        /// sets.
        /// </summary>
        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Connectors(Action<DiagramShapeDefaultsSettingsConnectorFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsSettingsConnectorFactory<TShapeModel, TConnectionModel>(container.Connectors));
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramShapeDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Rotation(Action<DiagramShapeDefaultsRotationSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsRotationSettingsBuilder<TShapeModel, TConnectionModel>(container.Rotation));
            return this;
        }

        public DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Editable(Action<DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel>(container.EditableSettings));
            return this;
        }
    }
}
