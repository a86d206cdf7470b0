namespace Kendo.Mvc.UI.Fluent
{
    public class GanttBuilder<TTaskModel, TDependenciesModel> : WidgetBuilderBase<Gantt<TTaskModel, TDependenciesModel>, GanttBuilder<TTaskModel, TDependenciesModel>>, IHideObjectMembers
        where TTaskModel : class, IGanttTask
        where TDependenciesModel : class, IGanttDependency
    {
        public GanttBuilder(Gantt<TTaskModel, TDependenciesModel> component)
            : base(component)
        {
        }
    }
}
