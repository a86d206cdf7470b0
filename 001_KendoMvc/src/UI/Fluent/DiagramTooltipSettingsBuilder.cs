/*
 * Writes the tooltip options into one DiagramTooltipSettings object held by reference; every
 * setter assigns a single property and returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the tooltip of the diagram's shapes and connections; the handlers are JavaScript function names.
    /// </summary>
    public class DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramTooltipSettings<TShapeModel, TConnectionModel> container;

        public DiagramTooltipSettingsBuilder(DiagramTooltipSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel> Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        /// <summary>
        /// Shape and connection templates are set independently, so giving only one leaves the
        /// other at whatever the settings object already holds.
        /// </summary>
        public DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel> ShapeTemplateHandler(string value)
        {
            container.ShapeTemplateHandler = value;
            return this;
        }

        public DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel> ConnectionTemplateHandler(string value)
        {
            container.ConnectionTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Delay is a double stored as given; zero or negative values are not rejected here.
        /// </summary>
        public DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel> Delay(double value)
        {
            container.Delay = value;
            return this;
        }
    }
}
