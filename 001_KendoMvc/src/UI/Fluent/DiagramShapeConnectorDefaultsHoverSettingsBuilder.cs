/*
 * Configures the hover look of default shape connectors. Fill and stroke can each be set either as
 * a single string or through a nested builder that works on the matching sub-object of the
 * container. A nested builder is created on each call and handed to the caller's delegate at once,
 * so its changes are applied before the method returns and the chain continues.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramShapeConnectorDefaultsHoverSettings container;

        public DiagramShapeConnectorDefaultsHoverSettingsBuilder(DiagramShapeConnectorDefaultsHoverSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Assigns FillValue. This is a different member from the Fill object that the delegate
        /// overload configures, and this method does not touch container.Fill directly.
        /// </summary>
        public DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }

        public DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // A null configurator throws NullReferenceException here when the delegate is invoked.
            configurator(new DiagramShapeConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));

            return this;
        }

        public DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }

        public DiagramShapeConnectorDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));

            return this;
        }
    }
}

#pragma warning restore 1591
