/*
 * Configures the start cap of diagram connection defaults, writing every setting into one settings
 * object that this builder shares with its creator. Scalar options are assigned directly. Nested
 * options (fill, stroke and anchor) are configured by wrapping the matching child settings in
 * their own builder and passing that builder to a caller-supplied delegate, so edits made there
 * land in the same tree. Each method returns this builder, so calls chain in any order.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsStartCapSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsStartCapSettingsBuilder(DiagramConnectionDefaultsStartCapSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        /// <summary>
        /// Stores the fill as a plain string in FillValue, which is a separate field from the Fill
        /// object that the delegate overload edits. This method leaves that object untouched.
        /// </summary>
        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }

        /// <summary>
        /// The delegate runs once, right away, against container.Fill. A null delegate throws
        /// NullReferenceException when invoked.
        /// </summary>
        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionDefaultsStartCapFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsStartCapFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        /// <summary>
        /// Like Fill(string), this writes StrokeValue only and leaves the Stroke object as it was.
        /// </summary>
        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }

        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionDefaultsStartCapStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsStartCapStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Path(string value)
        {
            container.Path = value;
            return this;
        }

        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Anchor(Action<DiagramConnectionDefaultsStartCapAnchorSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsStartCapAnchorSettingsBuilder<TShapeModel, TConnectionModel>(container.Anchor));
            return this;
        }

        public DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            container.Radius = value;
            return this;
        }
    }
}
