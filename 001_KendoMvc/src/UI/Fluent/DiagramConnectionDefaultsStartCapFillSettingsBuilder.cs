/*
 * Fluent setter for the fill of the default start cap: the constructor keeps the settings object
 * it is handed, and Color writes into that same object. It returns the same builder so calls can
 * chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the fill of the default cap at a connection's start.
    /// </summary>
    public class DiagramConnectionDefaultsStartCapFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Holds the caller's settings object by reference, not a copy, so every write shows up on
        /// the object that was passed in.
        /// </summary>
        private readonly DiagramConnectionDefaultsStartCapFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsStartCapFillSettingsBuilder(DiagramConnectionDefaultsStartCapFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsStartCapFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // Stored as given, with no format check here; a later call replaces the earlier value.
            container.Color = value;
            return this;
        }
    }
}
