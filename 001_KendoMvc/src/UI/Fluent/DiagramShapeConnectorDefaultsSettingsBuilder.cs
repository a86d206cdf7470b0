/*
 * Top-level builder for the defaults applied to shape connectors in a diagram. Sizes and offset
 * are set directly, while hover, fill and stroke go to nested builders that wrap the matching
 * sub-objects of the same settings container. Fill and stroke also accept a single string, which
 * is stored in the separate FillValue and StrokeValue members. Every method returns this builder,
 * so a whole configuration reads as one chain.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The settings object supplied by the caller. All writes go here or to its sub-objects.
        /// </summary>
        private readonly DiagramShapeConnectorDefaultsSettings container;

        public DiagramShapeConnectorDefaultsSettingsBuilder(DiagramShapeConnectorDefaultsSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }

        /// <summary>
        /// Hover has no string overload. The delegate receives a new builder wrapping
        /// container.Hover and runs before this method returns.
        /// </summary>
        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));

            return this;
        }

        /// <summary>
        /// Assigns only FillValue. The Fill sub-object set by the other overload is not touched
        /// directly here.
        /// </summary>
        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }

        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));

            return this;
        }

        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }

        /// <summary>
        /// Same pattern as Fill: a new stroke builder over container.Stroke is handed to the
        /// delegate. A null configurator throws NullReferenceException on invocation.
        /// </summary>
        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));

            return this;
        }

        /// <summary>
        /// Offset is assigned with no check here, so zero or negative values pass straight through.
        /// </summary>
        public DiagramShapeConnectorDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            container.Offset = value;
            return this;
        }
    }
}

#pragma warning restore 1591
