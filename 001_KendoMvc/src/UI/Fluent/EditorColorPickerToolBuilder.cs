namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the fluent API for configuring the <see cref="EditorColorPickerTool" />.
    /// </summary>
    public class EditorColorPickerToolBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The builder holds no state of its own; each method writes straight onto this tool.
        /// </summary>
        private readonly EditorColorPickerTool tool;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorColorPickerToolBuilder" /> class.
        /// </summary>
        /// <param name="tool">The tool.</param>
        public EditorColorPickerToolBuilder(EditorColorPickerTool tool)
        {
            this.tool = tool;
        }

        /// <summary>
        /// Specifies the set of colors to be displayed in the Palette (SplitView).
        /// </summary>
        /// <param name="palette">The palette.</param>
        /// <example>
        /// <code lang="CS">
        /// @(Html.Kendo().Editor()
        ///     .Name("editor")
        ///     .Tools(tools => tools
        ///         .Clear()
        ///         .Paragraph()
        ///         .TextDecoration()
        ///         .Separator()
        ///         .ForeColor(fore =>
        ///             fore.Message(message => message.SetSelectColorText("Choose your color"))
        ///             .View(ColorPickerViews.PaletteSplitView)
        ///             .Views(views => views["paletteSplitView"].Palette(new List&lt;string&gt;
        ///             {
        ///                 "#FF0000",
        ///                 "#00FF00",
        ///                 "#0000FF",
        ///                 "#FFFF00"
        ///             }))
        ///         )
        ///     ))
        /// </code>
        /// </example>
        public EditorColorPickerToolBuilder Palette(IEnumerable<string> palette)
        {
            // The list is stored by reference, not copied, so it is not enumerated here and later
            // changes to the source may still show.
            this.tool.PaletteColors = palette;
            // The custom list and the named palette exclude each other; setting None here means
            // only the colours from the list are used.
            this.tool.Palette = ColorPickerPalette.None;

            return this;
        }

        /// <summary>
        /// Sets the number of table columns when the <see cref="Kendo.Mvc.UI.ColorPickerViews">palette views</see> are displayed.
        /// </summary>
        /// <param name="columns">The number of columns.</param>
        /// <example>
        /// <code lang="CS">
        /// @(Html.Kendo().Editor()
        ///     .Name("editor")
        ///     .Tools(tools => tools
        ///         .Clear()
        ///         .Paragraph()
        ///         .TextDecoration()
        ///         .Separator()
        ///         .ForeColor(fore =>
        ///             fore.Columns(3)
        ///         )
        ///     ))
        /// </code>
        /// </example>
        public EditorColorPickerToolBuilder Columns(int columns)
        {
            // No range check, so zero or negative values are passed on unchanged. With three
            // columns, a 12-colour palette fills four rows.
            this.tool.Columns = columns;

            // The column count is kept separate from the palette, so either Palette overload can
            // come before or after this call.
            return this;
        }

        /// <summary>
        /// Specifies the palette to be displayed.
        /// </summary>
        /// <param name="palette">The palette.</param>
        /// <example>
        /// <code lang="CS">
        /// @(Html.Kendo().Editor()
        ///     .Name("editor")
        ///     .Tools(tools => tools
        ///         .Clear()
        ///         .Paragraph()
        ///         .TextDecoration()
        ///         .Separator()
        ///         .ForeColor(fore =>
        ///             fore.Palette(ColorPickerPalette.BasicColors)
        ///         )
        ///     ))
        /// </code>
        /// </example>
        public EditorColorPickerToolBuilder Palette(ColorPickerPalette palette)
        {
            // Clearing the custom list undoes an earlier Palette(IEnumerable) call, so whichever
            // Palette overload runs last wins.
            this.tool.PaletteColors = null;
            this.tool.Palette = palette;

            return this;
        }
    }
}
