namespace Kendo.Mvc.UI
{
    internal static class RecurrenceEditorFrequencyExtensions
    {
        /// <summary>
        /// The client's name of a frequency: the member name in lower case ("weekly").
        /// </summary>
        internal static string Serialize(this RecurrenceEditorFrequency value)
        {
            return value.ToString().ToLowerInvariant();
        }
    }
}
