/*
 * Fills a DiagramConnectionContentSettings object that the caller hands in. Each setter writes one
 * property on it and returns the same builder, so calls chain. The three Action overloads build a
 * nested builder over the matching child settings object and pass it to the caller's delegate
 * before returning. No value is checked or copied: the settings object changes in place, the last
 * call for a property wins, and the owner sees every change at once.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the content (label) of a connection: its text, font, template, background and the
    /// position, border and padding of its box.
    /// </summary>
    public class DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// This is the settings object shared with whoever created this builder. Every method
        /// writes into it rather than into a copy.
        /// </summary>
        private readonly DiagramConnectionContentSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionContentSettingsBuilder(DiagramConnectionContentSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> FontFamily(string value)
        {
            container.FontFamily = value;
            return this;
        }

        /// <summary>
        /// The size is stored as given, with no check for zero or negative values.
        /// </summary>
        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> FontSize(double value)
        {
            container.FontSize = value;
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> FontStyle(string value)
        {
            container.FontStyle = value;
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> FontWeight(string value)
        {
            container.FontWeight = value;
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Template(string value)
        {
            container.Template = value;
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Background(string value)
        {
            container.Background = value;
            return this;
        }

        /// <summary>
        /// The offset is stored as given; this builder enforces no range.
        /// </summary>
        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            container.Offset = value;
            return this;
        }

        /// <summary>
        /// The configurator runs at once, during this call, on a builder over container.Position. A
        /// null configurator throws NullReferenceException when invoked. Because the child object
        /// is changed in place, calling Position twice merges both sets of changes into the same
        /// settings.
        /// </summary>
        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Position(Action<DiagramConnectionContentPositionSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionContentPositionSettingsBuilder<TShapeModel, TConnectionModel>(container.Position));
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Border(Action<DiagramConnectionContentBorderSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The same pattern applies to container.Border: the delegate runs immediately, and its
            // writes land in the existing border object.
            configurator(new DiagramConnectionContentBorderSettingsBuilder<TShapeModel, TConnectionModel>(container.Border));
            return this;
        }

        public DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel> Padding(Action<DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Padding is edited through container.Padding in place; a second call only overwrites
            // the properties it sets.
            configurator(new DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>(container.Padding));
            return this;
        }
    }
}
