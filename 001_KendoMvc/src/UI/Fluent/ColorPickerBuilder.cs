/*
 * Configures a ColorPicker widget. Scalar options overwrite single component properties.
 * ContrastTool, ToolIcon and Events pass the component's existing nested objects to sub-builders
 * that a caller-supplied action edits in place. The two Palette overloads work as in
 * ColorPaletteBuilder: a named palette clears the custom list, and a custom list resets the named
 * palette to None.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the ColorPicker widget.
    /// </summary>
    public class ColorPickerBuilder : WidgetBuilderBase<ColorPicker, ColorPickerBuilder>
    {
        public ColorPickerBuilder(ColorPicker component) : base(component)
        {
        }

        /// <summary>
        /// The color string is stored unparsed, with no check against Format.
        /// </summary>
        public ColorPickerBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public ColorPickerBuilder Opacity(bool value)
        {
            Component.Opacity = value;
            return this;
        }

        /// <summary>
        /// Buttons, ClearButton, Preview and Input are four independent flags, and setting one does
        /// not change the others.
        /// </summary>
        public ColorPickerBuilder Buttons(bool value)
        {
            Component.Buttons = value;
            return this;
        }

        public ColorPickerBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public ColorPickerBuilder Preview(bool value)
        {
            Component.Preview = value;
            return this;
        }

        public ColorPickerBuilder Input(bool value)
        {
            Component.Input = value;
            return this;
        }

        public ColorPickerBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        /// <summary>
        /// Columns and TileSize are stored unchecked, so zero or negative values are accepted.
        /// </summary>
        public ColorPickerBuilder Columns(int value)
        {
            Component.Columns = value;
            return this;
        }

        public ColorPickerBuilder TileSize(int value)
        {
            Component.TileSize = value;
            return this;
        }

        /// <summary>
        /// The view is stored alongside the palette settings, and neither is changed when the other
        /// is set.
        /// </summary>
        public ColorPickerBuilder View(ColorPickerView value)
        {
            Component.View = value;
            return this;
        }

        /// <summary>
        /// This uses the same ColorGradientFormat type as ColorGradientBuilder.Format.
        /// </summary>
        public ColorPickerBuilder Format(ColorGradientFormat value)
        {
            Component.Format = value;
            return this;
        }

        public ColorPickerBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public ColorPickerBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public ColorPickerBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// Unlike ColorGradientBuilder.ContrastTool, this method sets no Enabled flag and only runs
        /// the configurator on Component.ContrastTool.
        /// </summary>
        public ColorPickerBuilder ContrastTool(Action<ColorPickerContrastToolSettingsBuilder> configurator)
        {
            configurator(new ColorPickerContrastToolSettingsBuilder(Component.ContrastTool));
            return this;
        }

        /// <summary>
        /// The configurator edits the existing Component.ToolIcon object and does not receive a new
        /// one.
        /// </summary>
        public ColorPickerBuilder ToolIcon(Action<ColorPickerToolIconSettingsBuilder> configurator)
        {
            configurator(new ColorPickerToolIconSettingsBuilder(Component.ToolIcon));
            return this;
        }

        /// <summary>
        /// Every Events call adds to the same Component.Events dictionary.
        /// </summary>
        public ColorPickerBuilder Events(Action<ColorPickerEventBuilder> configurator)
        {
            configurator(new ColorPickerEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// PaletteColors is set to null before Palette is assigned, so a custom list from an
        /// earlier call is dropped.
        /// </summary>
        public ColorPickerBuilder Palette(ColorPickerPalette palette)
        {
            Component.PaletteColors = null;
            Component.Palette = palette;
            return this;
        }

        /// <summary>
        /// Palette is set to None after the custom list is stored, so whichever overload is called
        /// last determines the palette.
        /// </summary>
        public ColorPickerBuilder Palette(IEnumerable<string> palette)
        {
            Component.PaletteColors = palette;
            Component.Palette = ColorPickerPalette.None;
            return this;
        }
    }
}
