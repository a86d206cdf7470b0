/*
 * Configures a ColorPalette widget. Most methods write one component property. The two Palette
 * overloads keep the named palette and the custom color list from both being in effect.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the ColorPalette widget.
    /// </summary>
    public class ColorPaletteBuilder : WidgetBuilderBase<ColorPalette, ColorPaletteBuilder>
    {
        public ColorPaletteBuilder(ColorPalette component) : base(component)
        {
        }

        public ColorPaletteBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        /// <summary>
        /// The column count is stored unchecked, so zero or negative values pass through.
        /// </summary>
        public ColorPaletteBuilder Columns(int value)
        {
            Component.Columns = value;
            return this;
        }

        public ColorPaletteBuilder TileSize(int value)
        {
            Component.TileSize = value;
            return this;
        }

        public ColorPaletteBuilder Events(Action<ColorPaletteEventBuilder> configurator)
        {
            configurator(new ColorPaletteEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// Choosing a named palette clears any custom color list set earlier, so only the named
        /// palette remains.
        /// </summary>
        public ColorPaletteBuilder Palette(ColorPickerPalette palette)
        {
            Component.PaletteColors = null;
            Component.Palette = palette;
            return this;
        }

        /// <summary>
        /// A custom list sets Palette to None. For example, calling Palette with a named palette
        /// and then Palette(new[] { "#fff" }) leaves only the one-color list, because the last call
        /// wins.
        /// </summary>
        public ColorPaletteBuilder Palette(IEnumerable<string> palette)
        {
            Component.PaletteColors = palette;
            Component.Palette = ColorPickerPalette.None;
            return this;
        }
    }
}
