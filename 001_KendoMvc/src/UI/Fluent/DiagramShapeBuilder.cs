/*
 * Fluent builder for a single diagram shape, the widest builder here. Scalar setters write
 * straight into the shape object given to the constructor. Each lambda overload wraps one nested
 * part of the shape in a dedicated builder or factory and runs the lambda on it at once. Those
 * parts are Fill, Stroke, Connectors, Editable, Hover, Accessibility, Center, Rotation,
 * ConnectorDefaults and ContentSettings. Every method returns this builder, so one chain can mix
 * scalar and nested settings in any order. Repeating a method either overwrites the earlier value
 * or applies another lambda to the same nested object.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a diagram shape.
    /// </summary>
    public class DiagramShapeBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The shape being configured, held by reference, so the caller sees each change.
        /// </summary>
        private readonly DiagramShape<TShapeModel, TConnectionModel> container;

        public DiagramShapeBuilder(DiagramShape<TShapeModel, TConnectionModel> shape)
        {
            container = shape;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Id(string value)
        {
            // Stored as given; this builder does not check that ids are unique across shapes.
            container.Id = value;
            return this;
        }

        /// <summary>
        /// The shape type, e.g. "rectangle" or "circle".
        /// </summary>
        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Path(string value)
        {
            // Kept as a plain string; this builder does not parse or validate it.
            container.Path = value;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> X(double value)
        {
            // X and Y are stored as given, with no bounds check.
            container.X = value;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Y(double value)
        {
            container.Y = value;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Stored as given; Width and Height are independent and neither is range-checked.
            container.Width = value;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }

        /// <summary>
        /// The text shown in the shape.
        /// </summary>
        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Content(string text)
        {
            // Writes ContentText, a property separate from ContentSettings, so calling
            // Content(Action) does not clear text set here.
            container.ContentText = text;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Fill(string color)
        {
            // Sets Color on the same Fill object that the lambda overload hands to its builder.
            // Both overloads edit one object, and whichever writes a property last wins.
            // container.Fill is dereferenced, so it has to exist.
            container.Fill.Color = color;
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda runs once against container.Fill; a null lambda throws
            // NullReferenceException when invoked.
            configurator(new DiagramShapeFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Edits container.Stroke in place through a new stroke builder.
            configurator(new DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Connectors(Action<DiagramShapeConnectorFactory<TShapeModel, TConnectionModel>> configurator)
        {
            // Whatever the lambda does through the factory acts on the shape's own Connectors
            // collection.
            configurator(new DiagramShapeConnectorFactory<TShapeModel, TConnectionModel>(container.Connectors));
            return this;
        }
    
        /// <summary>
        /// The shape's editing options: connect, enabled and its edit tools.
        /// </summary>
        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Editable(Action<DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Hands over container.Editable, which belongs to this shape and is distinct from the
            // diagram-wide editable settings.
            configurator(new DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel>(container.Editable));
            return this;
        }
    
        /// <summary>
        /// The look of the shape when hovered.
        /// </summary>
        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramShapeHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }
    

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Accessibility(Action<DiagramShapeAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Edits container.Accessibility in place.
            configurator(new DiagramShapeAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>(container.Accessibility));
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Center(Action<DiagramShapeCenterSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Same immediate-lambda pattern, acting on container.Center.
            configurator(new DiagramShapeCenterSettingsBuilder<TShapeModel, TConnectionModel>(container.Center));
            return this;
        }

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Rotation(Action<DiagramShapeRotationSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Edits container.Rotation in place.
            configurator(new DiagramShapeRotationSettingsBuilder<TShapeModel, TConnectionModel>(container.Rotation));
            return this;
        }
    

        public DiagramShapeBuilder<TShapeModel, TConnectionModel> ConnectorDefaults(Action<DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Acts on container.ConnectorDefaults, which is separate from the Connectors
            // collection set above.
            configurator(new DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel>(container.ConnectorDefaults));
            return this;
        }
    

        /// <summary>
        /// The shape's content as an object: alignment, font and padding; Content(text) sets its text.
        /// </summary>
        public DiagramShapeBuilder<TShapeModel, TConnectionModel> Content(Action<DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Hands over container.ContentSettings. This overload and Content(string) share a name
            // but write different properties, so both can be set on one shape.
            configurator(new DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel>(container.ContentSettings));
            return this;
        }
    }
}
