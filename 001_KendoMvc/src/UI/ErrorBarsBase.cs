/*
 * Abstract base for error-bar settings; each derived type supplies its own serializer.
 */
namespace Kendo.Mvc.UI
{
    public abstract class ErrorBarsBase
    {
        public abstract IChartSerializer CreateSerializer();
        /// <summary>
        /// Creates Line so it starts non-null.
        /// </summary>
        public ErrorBarsBase() {
            Line = new ChartLine();
        }

        public string Color { get; set; }
        public bool? EndCaps { get; set; }
        public ChartLine Line { get; set; }
        public ClientHandlerDescriptor Visual { get; set; }
    }
}
