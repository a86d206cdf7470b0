namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardBuilder<TCard, TColumn> : WidgetBuilderBase<TaskBoard<TCard, TColumn>, TaskBoardBuilder<TCard, TColumn>>, IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        public TaskBoardBuilder(TaskBoard<TCard, TColumn> component)
            : base(component)
        {
        }
    }
}
