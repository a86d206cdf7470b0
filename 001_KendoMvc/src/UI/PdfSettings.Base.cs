/*
 * Collects PDF export options and turns them into a dictionary keyed by client option names,
 * adding an entry only when its value is set. Serialize is virtual, so derived settings can add to
 * the result.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class PdfSettings
    {
        /// <summary>
        /// Sets the PDF export margins.
        /// </summary>
        public IDictionary<string, object> Margin { get; set; }

        /// <summary>
        /// Defines the exported PDF paper size. 
        /// </summary>
        public object PaperSize { get; set; }

        /// <summary>
        /// ForcePageBreak
        /// </summary>
        public string ForcePageBreak { get; set; }

        public virtual Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (PaperSize != null)
            {
                result["paperSize"] = PaperSize;
            }

            // A margin dictionary that is null or empty is skipped, so no "margin" key appears.
            if (Margin != null && Margin.Any())
            {
                result["margin"] = Margin;
            }

            // Only null is skipped here, so an empty string is still written.
            if (ForcePageBreak != null)
            {
                result["forcePageBreak"] = ForcePageBreak;
            }

            return result;
        }
    }
}
