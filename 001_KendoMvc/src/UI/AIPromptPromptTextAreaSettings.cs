/*
 * Gathers the options of the AIPrompt's prompt text area (strings, numbers, styling enums and a
 * nested label) and serializes them to JSON for the client. Strings must pass HasValue(), nullable
 * fields must be set, and enums go through their Serialize extensions; anything unset is left out.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the prompt text area of the AIPrompt.
    /// </summary>
    public class AIPromptPromptTextAreaSettings : JsonObject
    {
        public AIPromptPromptTextAreaSettings()
        {
        }

        public string InputMode { get; set; }

        /// <summary>
        /// Starts as an empty instance, so an untouched label adds nothing to the JSON.
        /// </summary>
        public AIPromptPromptTextAreaLabelSettings Label { get; set; } = new AIPromptPromptTextAreaLabelSettings();

        public double? MaxLength { get; set; }

        public double? MaxRows { get; set; }

        public string Placeholder { get; set; }

        public double? Rows { get; set; }

        public FillMode? FillMode { get; set; }

        public TextAreaOverflow? Overflow { get; set; }

        public TextAreaResize? Resize { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            // The label is nested only when its own JSON is not empty. For example, Content "Ask"
            // gives label: { content: "Ask" }, while an untouched label adds no key.
            var labelJson = Label.ToJson();
            if (labelJson.Any())
            {
                json["label"] = labelJson;
            }

            // Numeric limits are stored as double? and written as given whenever set, including
            // zero.
            if (MaxLength.HasValue)
            {
                json["maxLength"] = MaxLength;
            }

            if (MaxRows.HasValue)
            {
                json["maxRows"] = MaxRows;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            if (Overflow.HasValue)
            {
                json["overflow"] = Overflow.Value.Serialize();
            }

            if (Resize.HasValue)
            {
                json["resize"] = Resize.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Serialize();
            }
        }
    }
}
