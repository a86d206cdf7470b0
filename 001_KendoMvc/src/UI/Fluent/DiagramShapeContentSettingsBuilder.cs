/*
 * Sets the label of one shape by writing straight into a DiagramShapeContentSettings object held
 * by reference. The text, alignment, color and font setters each assign one property and return
 * this builder for chaining. Padding and RelativePadding instead run the caller's delegate once,
 * right away, with a sub-builder over a nested settings object, so the delegate's changes land in
 * the same content settings.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the content (label) of a shape.
    /// </summary>
    public class DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramShapeContentSettings<TShapeModel, TConnectionModel> container;

        /// <summary>
        /// Keeps the caller's settings object without copying it, so the label options set here
        /// show up wherever that object is used.
        /// </summary>
        public DiagramShapeContentSettingsBuilder(DiagramShapeContentSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Align and the font properties are free-form strings; no list of allowed values is
        /// checked here.
        /// </summary>
        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> Align(string value)
        {
            container.Align = value;
            return this;
        }

        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> FontFamily(string value)
        {
            container.FontFamily = value;
            return this;
        }

        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> FontStyle(string value)
        {
            container.FontStyle = value;
            return this;
        }

        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> FontWeight(string value)
        {
            container.FontWeight = value;
            return this;
        }

        /// <summary>
        /// FontSize is passed on unchecked, so zero or a negative size is stored as given.
        /// </summary>
        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> FontSize(double value)
        {
            container.FontSize = value;
            return this;
        }

        /// <summary>
        /// Padding and RelativePadding configure two separate nested objects, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> Padding(Action<DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>(container.Padding));
            return this;
        }

        public DiagramShapeContentSettingsBuilder<TShapeModel, TConnectionModel> RelativePadding(Action<DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel>(container.RelativePadding));
            return this;
        }
    }
}
