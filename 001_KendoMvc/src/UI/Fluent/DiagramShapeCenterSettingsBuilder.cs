/*
 * Sets the X and Y coordinates of a diagram shape's center on a settings object the caller
 * supplies. Each call returns the builder, so both coordinates can be set in one chain.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeCenterSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Values are assigned here with no check, so any double passes through, including NaN or a
        /// negative number.
        /// </summary>
        private readonly DiagramShapeCenterSettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeCenterSettingsBuilder(DiagramShapeCenterSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeCenterSettingsBuilder<TShapeModel, TConnectionModel> X(double value)
        {
            container.X = value;
            return this;
        }

        public DiagramShapeCenterSettingsBuilder<TShapeModel, TConnectionModel> Y(double value)
        {
            container.Y = value;
            return this;
        }
    }
}

#pragma warning restore 1591
