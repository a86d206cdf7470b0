/*
 * Writes a single fill color into the end cap fill settings passed in and returns the builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default fill of the cap at a connection's end.
    /// </summary>
    public class DiagramConnectionDefaultsEndCapFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// When DiagramConnectionDefaultsEndCapSettingsBuilder.Fill(Action) creates this builder,
        /// this is that builder's container.Fill. The color is written straight into it.
        /// </summary>
        private readonly DiagramConnectionDefaultsEndCapFillSettings container;

        public DiagramConnectionDefaultsEndCapFillSettingsBuilder(DiagramConnectionDefaultsEndCapFillSettings settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsEndCapFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
    }
}
