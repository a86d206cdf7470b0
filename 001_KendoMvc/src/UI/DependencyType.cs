namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The kind of a gantt dependency: which end of the predecessor is tied to which end of the
    /// successor. The values are the numbers the client expects.
    /// </summary>
    public enum DependencyType
    {
        FinishFinish = 0,
        FinishStart = 1,
        StartFinish = 2,
        StartStart = 3
    }
}
