/*
 * Holds the label options that gauge scales share and writes each one under its client key only
 * when it is set: strings when their HasValue() check passes, Visible when it has a value.
 * Subclasses such as the radial labels call this Serialize and then add their own keys.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The label options that linear and radial gauge scales share.
    /// </summary>
    public abstract class GaugeScaleLabels
    {
        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        public bool? Visible { get; set; }

        public virtual IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Template.HasValue())
            {
                json["template"] = Template;
            }

            // Visible is written even when it is false, so the labels can be hidden explicitly.
            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }

            return json;
        }
    }
}
