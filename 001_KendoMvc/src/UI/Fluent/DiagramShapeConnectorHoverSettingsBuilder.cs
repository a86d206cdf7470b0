/*
 * Configures how a shape connector looks on hover. Fill and stroke each take either a plain
 * string, kept in FillValue or StrokeValue, or a delegate that receives a fresh nested builder
 * over container.Fill or container.Stroke. The delegate runs right away, so its settings are
 * applied before the method returns.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramShapeConnectorHoverSettings container;

        public DiagramShapeConnectorHoverSettingsBuilder(DiagramShapeConnectorHoverSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }

        public DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // A null configurator throws NullReferenceException when invoked.
            configurator(new DiagramShapeConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));

            return this;
        }

        /// <summary>
        /// Assigns StrokeValue and does not touch container.Stroke directly. The Stroke sub-object
        /// is written only through the delegate overload.
        /// </summary>
        public DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }

        public DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));

            return this;
        }
    }
}

#pragma warning restore 1591
