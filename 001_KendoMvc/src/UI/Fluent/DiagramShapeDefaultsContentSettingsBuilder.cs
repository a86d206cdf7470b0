/*
 * Mirrors the per-shape content builder, but writes into the DiagramShapeDefaultsContentSettings
 * that hold the default label of the shapes. Each scalar setter assigns one property of the held
 * settings object and returns this builder. Padding and RelativePadding call the given delegate at
 * once, with a sub-builder over the matching nested object. Values pass through unchecked, and
 * calling a setter twice keeps only the second value.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the content (label) of every shape.
    /// </summary>
    public class DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The defaults object this builder edits in place; it is fixed at construction.
        /// </summary>
        private readonly DiagramShapeDefaultsContentSettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeDefaultsContentSettingsBuilder(DiagramShapeDefaultsContentSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Align(string value)
        {
            container.Align = value;
            return this;
        }

        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontFamily(string value)
        {
            container.FontFamily = value;
            return this;
        }

        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontStyle(string value)
        {
            container.FontStyle = value;
            return this;
        }

        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontWeight(string value)
        {
            container.FontWeight = value;
            return this;
        }

        /// <summary>
        /// The size is stored as given, with no check for zero or negative values.
        /// </summary>
        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontSize(double value)
        {
            container.FontSize = value;
            return this;
        }

        /// <summary>
        /// The delegate runs right away and only once, with a new sub-builder over
        /// container.Padding; a null delegate throws NullReferenceException.
        /// </summary>
        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Padding(Action<DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>(container.Padding));
            return this;
        }

        /// <summary>
        /// Relative padding lives in its own nested object, so it does not overwrite the values set
        /// through Padding.
        /// </summary>
        public DiagramShapeDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> RelativePadding(Action<DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel>(container.RelativePadding));
            return this;
        }
    }
}
