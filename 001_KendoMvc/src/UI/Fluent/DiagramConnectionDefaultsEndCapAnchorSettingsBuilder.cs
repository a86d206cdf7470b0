/*
 * Writes the X and Y of a cap's anchor point into the settings object passed in, one coordinate
 * per call. Each call returns the builder, so the two chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the anchor point of the cap at a connection's end.
    /// </summary>
    public class DiagramConnectionDefaultsEndCapAnchorSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEndCapAnchorSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsEndCapAnchorSettingsBuilder(DiagramConnectionEndCapAnchorSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        /// <summary>
        /// X and Y are set separately, so a coordinate that is never set keeps whatever the
        /// settings object started with.
        /// </summary>
        public DiagramConnectionDefaultsEndCapAnchorSettingsBuilder<TShapeModel, TConnectionModel> X(double value)
        {
            container.X = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapAnchorSettingsBuilder<TShapeModel, TConnectionModel> Y(double value)
        {
            container.Y = value;
            return this;
        }
    }
}
