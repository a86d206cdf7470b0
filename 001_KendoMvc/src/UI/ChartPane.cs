/*
 * Holds the options of one chart pane and writes them to a dictionary. The constructors create the
 * border, margin, padding and title objects up front, so Serialize can call their serializers
 * without null checks. Each nested result is written only when it has entries, and each scalar
 * option only when it is set. A pane with nothing set gives an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A pane: a horizontal band of the plot area that value axes can be placed in, by name.
    /// </summary>
    public class ChartPane
    {
        /// <summary>
        /// Serialize relies on these four being non-null; Border, Margin and Padding can be
        /// replaced from outside but must not be set to null.
        /// </summary>
        public ChartPane()
        {
            Border = new ChartElementBorder();
            Margin = new ChartSpacing();
            Padding = new ChartSpacing();
            Title = new ChartTitle();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the nested objects exist before Name is set.
        /// </summary>
        public ChartPane(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public string Background { get; set; }

        public ChartElementBorder Border { get; set; }

        public bool? Clip { get; set; }

        public int? Height { get; set; }

        public ChartSpacing Margin { get; set; }

        public ChartSpacing Padding { get; set; }

        /// <summary>
        /// The setter is private, so the Title created in the constructor stays the one that
        /// Serialize writes.
        /// </summary>
        public ChartTitle Title { get; private set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Nested options are serialized first and added only if non-empty, so an untouched
            // border leaves no "border" key.
            var border = Border.CreateSerializer().Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            if (Clip.HasValue)
            {
                result["clip"] = Clip;
            }

            if (Height.HasValue)
            {
                result["height"] = Height;
            }

            var margin = Margin.CreateSerializer().Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            var padding = Padding.CreateSerializer().Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            var title = Title.CreateSerializer().Serialize();
            if (title.Any())
            {
                result["title"] = title;
            }

            return result;
        }
    }
}
