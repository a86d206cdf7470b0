namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A gantt column that shows a member of the tasks.
    /// </summary>
    public class GanttBoundColumn<TModel> : GanttColumnBase<TModel>
        where TModel : class, IGanttTask
    {
        public GanttBoundColumn(string memberName)
        {
            Member = memberName;
        }
    }
}
