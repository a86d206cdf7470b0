/*
 * Fluent setter for the fill of the cap at a connection's end. The single Color call writes into
 * the settings object passed to the constructor and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the fill of the cap at a connection's end.
    /// </summary>
    public class DiagramConnectionEndCapFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Held by reference; the builder owns no state of its own.
        /// </summary>
        private readonly DiagramConnectionEndCapFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEndCapFillSettingsBuilder(DiagramConnectionEndCapFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEndCapFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // Stored as given; calling it again overwrites the earlier color.
            container.Color = value;
            return this;
        }
    }
}
