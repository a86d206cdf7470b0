using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One segment of the control, serialized as a dictionary holding only the fields that were
    /// set.
    /// </summary>
    public class SegmentedControlItem : JsonObject
    {
        public SegmentedControlItem()
        {
            // Icon is never null after construction, so Serialize can call ToJson on it safely
            // unless a caller assigns null.
            Icon = new SegmentedControlItemIconSettings();
        }

        /// <summary>
        /// Configures the enabled of the SegmentedControl item.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Configures the endIcon of the SegmentedControl item.
        /// </summary>
        public string EndIcon { get; set; }

        /// <summary>
        /// Configures the icon of the SegmentedControl item.
        /// </summary>
        public SegmentedControlItemIconSettings Icon { get; set; }

        internal string IconValue { get; set; }

        /// <summary>
        /// Configures the iconClass of the SegmentedControl item.
        /// </summary>
        public string IconClass { get; set; }

        /// <summary>
        /// Configures the text of the SegmentedControl item.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Configures the value of the SegmentedControl item.
        /// </summary>
        public string Value { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (EndIcon.HasValue())
            {
                json["endIcon"] = EndIcon;
            }

            // A non-empty IconValue wins, and "icon" is written as a plain string; otherwise the
            // Icon settings object is used.
            if (IconValue?.HasValue() ?? false)
            {
                json["icon"] = IconValue;
            }
            else
            {
                var iconObject = Icon.ToJson();

                // An icon with neither name nor variant produces an empty dictionary, so no "icon"
                // key is written.
                if (iconObject.Any())
                {
                    json["icon"] = iconObject;
                }
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Value.HasValue())
            {
                json["value"] = Value;
            }
        }
    }
}
