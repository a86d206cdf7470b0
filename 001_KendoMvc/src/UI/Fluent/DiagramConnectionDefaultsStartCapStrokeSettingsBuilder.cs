/*
 * Fluent setters for the stroke of the default start cap. Each of Color, DashType and Width writes
 * one property of the settings object given to the constructor and returns the same builder, so
 * calls chain and can come in any order. Repeating a setter keeps only the last value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the stroke of the default cap at a connection's start.
    /// </summary>
    public class DiagramConnectionDefaultsStartCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Shared by every setter and held by reference, so the caller's settings object changes in
        /// place.
        /// </summary>
        private readonly DiagramConnectionDefaultsStartCapStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsStartCapStrokeSettingsBuilder(DiagramConnectionDefaultsStartCapStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsStartCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramConnectionDefaultsStartCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            // Takes the DiagramDashType enum rather than a string, so only members of that enum,
            // or values cast to it, can reach the settings.
            container.DashType = value;
            return this;
        }

        public DiagramConnectionDefaultsStartCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Stored as given; this builder does no range check on the width.
            container.Width = value;
            return this;
        }
    }
}
