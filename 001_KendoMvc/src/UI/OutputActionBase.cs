/*
 * Holds the settings that every AI prompt output action shares and turns them into a client
 * dictionary. Derived classes call SerializeSettings, which writes each string only when it has a
 * value and each enum, converted to its client string, only when set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The settings every output action of the AI prompts shares.
    /// </summary>
    public abstract class OutputActionBase
    {
        /// <summary>
        /// Protected, so only derived actions can be created.
        /// </summary>
        protected OutputActionBase()
        {
        }

        public string Command { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string Title { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Returns a new dictionary each call; unset values add no key, so an action with nothing
        /// set gives an empty dictionary.
        /// </summary>
        protected Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            return json;
        }
    }
}
