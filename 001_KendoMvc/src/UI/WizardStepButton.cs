/*
 * Describes one wizard step button as JSON, writing only the values that were set under their
 * client names.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A button of a wizard step (previous, next, done or custom): its text, look and click handler.
    /// </summary>
    public class WizardStepButton : JsonObject
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public bool? Primary { get; set; }

        public bool? Enabled { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // Primary and Enabled are sent even when false, as long as they were set.
            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            // Click is checked for null first, so HasValue is never called on a missing handler; a
            // handler without a value is left out like an unset one.
            if (Click != null && Click.HasValue())
            {
                json["click"] = Click;
            }
        }
    }
}
