/*
 * Fluent builder for the end-cap settings of a diagram connection, writing into the
 * DiagramConnectionEndCapSettings object passed in. Fill and Stroke each have a string shortcut
 * that sets FillValue or StrokeValue. Each also has an Action overload that runs the caller's
 * configurator at once on a nested builder over the Fill or Stroke sub-object, and the two forms
 * write different members. Anchor uses the same nested pattern.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEndCapSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEndCapSettingsBuilder(DiagramConnectionEndCapSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        /// <summary>
        /// Stores the plain string in FillValue and leaves the nested Fill object as it is.
        /// </summary>
        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;

            return this;
        }

        /// <summary>
        /// The configurator runs before this method returns, so its settings are in place when
        /// chaining continues. A null configurator throws NullReferenceException.
        /// </summary>
        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionEndCapFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var builder = new DiagramConnectionEndCapFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill);
            configurator(builder);

            return this;
        }

        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;

            return this;
        }

        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var builder = new DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke);

            configurator(builder);

            return this;
        }

        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;

            return this;
        }

        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Path(string value)
        {
            container.Path = value;

            return this;
        }

        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            container.Radius = value;

            return this;
        }

        /// <summary>
        /// The anchor is configured with the DiagramConnectionDefaults anchor builder type, reused
        /// here over container.Anchor.
        /// </summary>
        public DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel> Anchor(Action<DiagramConnectionDefaultsEndCapAnchorSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var builder = new DiagramConnectionDefaultsEndCapAnchorSettingsBuilder<TShapeModel, TConnectionModel>(container.Anchor);

            configurator(builder);

            return this;
        }
    }
}
