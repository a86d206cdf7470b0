/*
 * Fills in one DiagramShapeConnector through chained calls. The constructor keeps the settings
 * object it is given. Each setter writes one property of it and returns the same builder, so calls
 * can be chained in any order. The Fill, Stroke and Hover overloads that take a delegate call it
 * at once, with a new sub-builder over the matching nested settings object. Nothing is checked,
 * and a repeated call to one setter replaces the value the earlier call stored.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a connector of a diagram shape.
    /// </summary>
    public class DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The connector being configured; it is the caller's object, so the builder's changes are
        /// seen by whoever holds it.
        /// </summary>
        private readonly DiagramShapeConnector container;

        /// <summary>
        /// Keeps the reference without a null check; a null here only fails later, with a
        /// NullReferenceException on the first setter call.
        /// </summary>
        public DiagramShapeConnectorBuilder(DiagramShapeConnector settings)
        {
            container = settings;
        }

        /// <summary>
        /// The connector name, e.g. "top", "right", "bottom", "left" or "auto".
        /// </summary>
        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Description(string value)
        {
            container.Description = value;
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            container.Offset = value;
            return this;
        }

        /// <summary>
        /// Writes FillValue, a member apart from Fill, so the Fill(configurator) overload does not
        /// clear it and this call does not clear that one.
        /// </summary>
        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Fill(string fill)
        {
            container.FillValue = fill;
            return this;
        }

        /// <summary>
        /// Runs the configurator at once, with a new sub-builder over container.Fill; a null
        /// configurator throws NullReferenceException.
        /// </summary>
        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeConnectorFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Stroke(string stroke)
        {
            container.StrokeValue = stroke;
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramShapeConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramShapeConnectorBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeConnectorHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }
    }
}
