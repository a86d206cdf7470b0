/*
 * Fluent builder for a connection's hover look, with one entry point, Stroke. That method wraps
 * the hover settings' own Stroke object in a stroke builder and runs the caller's lambda on it
 * immediately.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the look of a connection when hovered.
    /// </summary>
    public class DiagramConnectionHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Hover settings shared by reference with the caller.
        /// </summary>
        private readonly DiagramConnectionHoverSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionHoverSettingsBuilder(DiagramConnectionHoverSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda edits container.Stroke in place through the new builder. Calling Stroke
            // twice applies both lambdas to the same object, so later writes win.
            configurator(new DiagramConnectionHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
