/*
 * Renders a color picker as a self-closing input with a ColorPicker initialization script, or,
 * when an editor container sits among the context items, hands its options to that container under
 * the editor name 'ColorPicker' and suppresses its own markup. ProcessAsync awaits the child tags
 * first, then tries the hand-off, then runs the base processing. The only children allowed are
 * tile-size and tool-icon; their settings objects, when present and non-empty, take precedence
 * over the matching attributes. SerializeSettings and SerializeEvents add an option only for a
 * property that was given, so unset attributes leave no key.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-colorpicker&gt; tag (an input and its script), or &lt;colorpicker-editor&gt;
    /// in a form item, which hands its options to the item instead of rendering.
    /// </summary>
    [HtmlTargetElement("kendo-colorpicker")]
    [HtmlTargetElement("colorpicker-editor", ParentTag = "form-item")]
    [RestrictChildren("tile-size", "tool-icon")]
    public class ColorPickerTagHelper : TagHelperBase, IKendoFormEditor
    {
        public ColorPickerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        [HtmlAttributeNotBound]
        public ColorPickerTileSizeSettingsTagHelper TileSize { get; set; }

        [HtmlAttributeNotBound]
        public ColorPickerToolIconSettingsTagHelper ToolIconSettings { get; set; }

        public string Value { get; set; }

        public bool? Opacity { get; set; }

        public bool? Buttons { get; set; }

        public bool? ClearButton { get; set; }

        public bool? Preview { get; set; }

        public bool? Input { get; set; }

        public bool? Enable { get; set; }

        public int? Columns { get; set; }

        /// <summary>
        /// The size of a palette tile in pixels; a nested tile-size wins over it.
        /// </summary>
        [HtmlAttributeName("tile-size")]
        public int? TileSizeNumber { get; set; }

        public ColorPickerView? View { get; set; }

        public ColorGradientFormat? Format { get; set; }

        public ColorPickerPalette? Palette { get; set; }

        /// <summary>
        /// The colors of the palette; they win over a named palette.
        /// </summary>
        public string[] PaletteColors { get; set; }

        public string ToolIcon { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnSelect { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child tags must finish before TryAddAsEditor calls Serialize, or options from nested
            // tags would not yet be in place.
            await output.GetChildContentAsync();

            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        public bool TryAddAsEditor(TagHelperContext context)
        {
            // The loop stops at the first IEditorContainer met walking the context items
            // backwards; when none is found, the tag renders normally.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // The as-cast leaves EditorOptions null if Serialize returns something other
                    // than a Dictionary<string, object>.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "ColorPicker";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            var htmlAttributes = new Dictionary<string, object>();
            // The initial value goes on the input as its value attribute, next to the id and name
            // that GenerateTag receives.
            if (Value.HasValue())
            {
                htmlAttributes["value"] = Value;
            }

            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            // Because the output is a self-closing input with cleared content, nothing placed
            // inside the tag is written into the page.
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ColorPicker", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // A handler is added only when its attribute has a value; for example, with just
            // on-change set, the result holds one entry, 'change'.
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Base settings come first, so a key added below with the same name replaces the base
            // value.
            var settings = base.SerializeSettings();

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            if (Opacity.HasValue)
            {
                // Nullable flags are sent whenever they are given, so an explicit false still
                // reaches the options.
                settings["opacity"] = Opacity;
            }

            if (Buttons.HasValue)
            {
                settings["buttons"] = Buttons;
            }

            if (ClearButton.HasValue)
            {
                settings["clearButton"] = ClearButton;
            }

            if (Preview.HasValue)
            {
                settings["preview"] = Preview;
            }

            if (Input.HasValue)
            {
                settings["input"] = Input;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Columns.HasValue)
            {
                settings["columns"] = Columns;
            }

            // A nested tile-size tag with at least one setting wins over the tile-size attribute;
            // with neither, no tileSize key is sent. Example: tile-size="32" plus a nested tag
            // whose Serialize is empty gives tileSize 32.
            if (TileSize != null && TileSize.Serialize().Any())
            {
                settings["tileSize"] = TileSize.Serialize();
            }
            else if (TileSizeNumber.HasValue)
            {
                settings["tileSize"] = TileSizeNumber;
            }

            if (View.HasValue)
            {
                // Enum options go through Serialize, so the client receives their serialized form
                // rather than the C# enum value.
                settings["view"] = View.Value.Serialize();
            }

            if (Format.HasValue)
            {
                settings["format"] = Format.Value.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            if (ToolIcon.HasValue())
            {
                settings["toolIcon"] = ToolIcon;
            }

            // The tool-icon tag's settings win over the tool-icon attribute.
            if (ToolIconSettings != null && ToolIconSettings.Serialize().Any())
            {
                settings["toolIcon"] = ToolIconSettings.Serialize();
            }

            // Any non-null color array, even an empty one, wins over a named palette, and a named
            // palette of None sends nothing. Example: two palette colors plus a named palette send
            // just the two colors.
            if (PaletteColors != null)
            {
                settings["palette"] = PaletteColors;
            }
            else if (Palette.HasValue && Palette.Value != ColorPickerPalette.None)
            {
                settings["palette"] = Palette.Value.Serialize();
            }

            return settings;
        }
    }
}
