namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Writes the options all error bars have.
    /// </summary>
    internal class ScatterErrorBarsSerializer : ErrorBarsSerializerBase<ScatterErrorBars>
    {
        public ScatterErrorBarsSerializer(ScatterErrorBars errorBars) : base(errorBars)
        {
        }
    }
}
