/*
 * Collects the four optional chart-area margins into a dictionary that holds only the sides that
 * were set; Serialize forwards to SerializeSettings, which derived classes may override.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateAreaMarginSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // Each side is tested on its own, so setting only Top = 5 gives a single entry, top:
            // 5, and setting none gives an empty dictionary.
            if (Bottom.HasValue)
            {
                obj["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                obj["left"] = Left;
            }
            if (Right.HasValue)
            {
                obj["right"] = Right;
            }
            if (Top.HasValue)
            {
                obj["top"] = Top;
            }

            return obj;
        }
    }
}
