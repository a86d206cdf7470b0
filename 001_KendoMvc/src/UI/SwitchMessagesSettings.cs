/*
 * Holds the switch's on and off labels, which start from localized resource strings, and writes
 * each one only when it differs from the built-in text.
 */
using Kendo.Mvc.Resources;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class SwitchMessagesSettings : JsonObject
    {
        private const string DefaultChecked = "ON";
        private const string DefaultUnchecked = "OFF";

        public SwitchMessagesSettings()
        {
            Checked = Messages.Switch_Checked;
            Unchecked = Messages.Switch_Unchecked;
        }

        public string Checked { get; set; }

        public string Unchecked { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The comparison is ordinal and case-sensitive, so a checked label of "Yes" is written
            // as checked and "ON" is skipped. A null label is not equal to "ON" either, so it is
            // written as null.
            if (Checked != DefaultChecked)
            {
                json["checked"] = Checked;
            }

            if (Unchecked != DefaultUnchecked)
            {
                json["unchecked"] = Unchecked;
            }
        }
    }
}
