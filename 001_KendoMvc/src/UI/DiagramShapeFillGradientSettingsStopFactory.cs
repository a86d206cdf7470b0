/*
 * Adds colour stops to a shape's fill gradient, appending each new stop to the caller's list and
 * returning a builder to set its options.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Adds color stops to a shape's fill gradient.
    /// </summary>
    public class DiagramShapeFillGradientSettingsStopFactory<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel>> container;

        public DiagramShapeFillGradientSettingsStopFactory(List<DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        /// <summary>
        /// The stop is in the list before any option is set, so a stop whose builder is never used
        /// stays there unset.
        /// </summary>
        public virtual DiagramShapeFillGradientSettingsStopBuilder<TShapeModel, TConnectionModel> Add()
        {
            var stop = new DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel>();
            container.Add(stop);
            return new DiagramShapeFillGradientSettingsStopBuilder<TShapeModel, TConnectionModel>(stop);
        }
    }
}
