/*
 * Holds the options of one Stepper step and writes only the ones that were set into the JSON
 * dictionary it is given. Options left unset are absent from the output, not written as null or
 * empty.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One step of the Stepper.
    /// </summary>
    public class StepperStep : JsonObject
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string SuccessIcon { get; set; }

        public bool? Error { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public bool? Optional { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// A string option is skipped when the HasValue extension reports no value for it, and a
        /// nullable flag is skipped when it has none. A flag set to false is still written: Enabled
        /// = false gives "enabled": false.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            if (SuccessIcon.HasValue())
            {
                json["successIcon"] = SuccessIcon;
            }

            if (Error.HasValue)
            {
                json["error"] = Error;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                json["selected"] = Selected;
            }

            if (Optional.HasValue)
            {
                json["optional"] = Optional;
            }

            if (Url.HasValue())
            {
                json["url"] = Url;
            }
        }
    }
}
