namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the options all labels have; TBuilder is the builder that derives from it.
    /// </summary>
    public abstract class ChartLabelsBuilderBase<TBuilder> : IHideObjectMembers where TBuilder : ChartLabelsBuilderBase<TBuilder>
    {
        private readonly ChartPointLabels labels;

        protected ChartLabelsBuilderBase(ChartPointLabels labels)
        {
            this.labels = labels;
        }

        public TBuilder Visible(bool visible)
        {
            labels.Visible = visible;
            return this as TBuilder;
        }
    }
}
