/*
 * Fills the default end cap settings in place. Fill and Stroke each come in two forms that write
 * different members. The string forms set FillValue and StrokeValue, while the Action forms run a
 * nested builder over the Fill and Stroke objects, so using both forms leaves both members set.
 * Anchor writes both coordinates in one call, and every method returns the builder for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default cap at a connection's end; Fill(string) and Stroke(string) write the color alone.
    /// </summary>
    public class DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsEndCapSettings container;

        public DiagramConnectionDefaultsEndCapSettingsBuilder(DiagramConnectionDefaultsEndCapSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Only FillValue is written; container.Fill is left untouched, and a later Fill(Action)
        /// does not clear this value.
        /// </summary>
        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            container.FillValue = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionDefaultsEndCapFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsEndCapFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string value)
        {
            // Only StrokeValue is written; the Stroke object filled by Stroke(Action) stays as it
            // was.
            container.StrokeValue = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator runs during this call on container.Stroke; a null configurator
            // throws when invoked.
            configurator(new DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Path(string value)
        {
            container.Path = value;
            return this;
        }

        /// <summary>
        /// The anchor point of the cap (DiagramConnectionDefaultsEndCapAnchorSettingsBuilder sets the anchor of a connection's own end cap).
        /// </summary>
        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Anchor(double x, double y)
        {
            // Both coordinates are written together; for example, Anchor(2, 3) sets X = 2 and Y =
            // 3 on container.Anchor. No overload here sets one coordinate alone.
            container.Anchor.X = x;
            container.Anchor.Y = y;
            return this;
        }

        public DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            // The radius is stored as given, without a range check.
            container.Radius = value;
            return this;
        }
    }
}
