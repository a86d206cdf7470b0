/*
 * Gives access to the hover stroke of the connection defaults through a nested builder; it holds
 * no values of its own.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the look every connection has when hovered.
    /// </summary>
    public class DiagramConnectionDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsHoverSettings container;

        public DiagramConnectionDefaultsHoverSettingsBuilder(DiagramConnectionDefaultsHoverSettings settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator is called at once with a builder over container.Stroke, so its
            // changes go straight into the hover settings. A second call edits the same stroke
            // object.
            configurator(new DiagramConnectionDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
