/*
 * Frequencies a RecurrenceEditor can offer; each is sent as its lower-case member name.
 */
namespace Kendo.Mvc.UI
{
    public enum RecurrenceEditorFrequency
    {
        Never,
        Hourly,
        Daily,
        Weekly,
        Monthly,
        Yearly
    }
}
