/*
 * Configures a FlatColorPicker by writing each option into the component held by the base builder
 * and returning itself for chaining. Nested options, the contrast tool and the event handlers, are
 * set by handing a configurator a builder bound to the component's own sub-object, so that
 * builder's changes apply in place. The two Palette overloads share one rule: a named palette and
 * a custom colour list exclude each other, and whichever call comes last decides which one the
 * component carries.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the FlatColorPicker widget.
    /// </summary>
    public class FlatColorPickerBuilder : WidgetBuilderBase<FlatColorPicker, FlatColorPickerBuilder>
    {
        public FlatColorPickerBuilder(FlatColorPicker component) : base(component)
        {
        }

        public FlatColorPickerBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public FlatColorPickerBuilder Opacity(bool value)
        {
            Component.Opacity = value;
            return this;
        }

        public FlatColorPickerBuilder Buttons(bool value)
        {
            Component.Buttons = value;
            return this;
        }

        public FlatColorPickerBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public FlatColorPickerBuilder Preview(bool value)
        {
            Component.Preview = value;
            return this;
        }

        public FlatColorPickerBuilder Input(bool value)
        {
            Component.Input = value;
            return this;
        }

        public FlatColorPickerBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        /// <summary>
        /// Stored as given; no range is checked here, so zero or negative counts reach the
        /// component unchanged.
        /// </summary>
        public FlatColorPickerBuilder Columns(int value)
        {
            Component.Columns = value;
            return this;
        }

        public FlatColorPickerBuilder TileSize(int value)
        {
            Component.TileSize = value;
            return this;
        }

        public FlatColorPickerBuilder View(ColorPickerView value)
        {
            Component.View = value;
            return this;
        }

        public FlatColorPickerBuilder Format(ColorGradientFormat value)
        {
            Component.Format = value;
            return this;
        }

        public FlatColorPickerBuilder ContrastTool(Action<ColorPickerContrastToolSettingsBuilder> configurator)
        {
            configurator(new ColorPickerContrastToolSettingsBuilder(Component.ContrastTool));
            return this;
        }

        public FlatColorPickerBuilder Events(Action<FlatColorPickerEventBuilder> configurator)
        {
            configurator(new FlatColorPickerEventBuilder(Component.Events));
            return this;
        }

        public FlatColorPickerBuilder Palette(ColorPickerPalette palette)
        {
            // Clearing the custom colours first keeps a list from an earlier Palette(IEnumerable)
            // call from sitting beside the named palette.
            Component.PaletteColors = null;
            Component.Palette = palette;
            return this;
        }

        public FlatColorPickerBuilder Palette(IEnumerable<string> palette)
        {
            Component.PaletteColors = palette;
            // None marks that the colours come from PaletteColors. For example, a named Palette
            // call followed by Palette(list) leaves PaletteColors holding that list by reference
            // and Palette at None.
            Component.Palette = ColorPickerPalette.None;
            return this;
        }
    }
}
