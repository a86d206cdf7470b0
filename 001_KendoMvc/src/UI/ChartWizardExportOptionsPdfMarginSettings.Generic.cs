#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// PDF page margins. Each side is independent, so setting only Top = 10 yields {"top": 10}.
    /// </summary>
    public class ChartWizardExportOptionsPdfMarginSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The size of the bottom margin.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The size of the left margin.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The size of the right margin.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The size of the top Margin.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Gets the parent ChartWizard instance.
        /// </summary>
        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        protected virtual Dictionary<string, object?> SerializeSettings()
        {
            var result = new Dictionary<string, object?>();

           // Only null is skipped. A margin of 0 is written, so a side can be set to zero
           // explicitly instead of falling back to the widget default.
           if(Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }
            if(Left.HasValue)
            {
                result["left"] = Left;
            }
            if(Right.HasValue)
            {
                result["right"] = Right;
            }
            if(Top.HasValue)
            {
                result["top"] = Top;
            }

            return result;
        }
    }
}
