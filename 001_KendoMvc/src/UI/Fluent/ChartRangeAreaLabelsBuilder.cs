namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Holds the labels as ChartRangeAreaLabels, the same object given to the base, so From, To and
    /// Position can be reached.
    /// </summary>
    public class ChartRangeAreaLabelsBuilder : ChartLabelsBuilderBase<ChartRangeAreaLabelsBuilder>
    {
        private readonly ChartRangeAreaLabels labels;

        public ChartRangeAreaLabelsBuilder(ChartRangeAreaLabels labels) : base(labels)
        {
            this.labels = labels;
        }

        /// <summary>
        /// The range "from" point labels options.
        /// </summary>
        public ChartRangeAreaLabelsBuilder From(bool visible)
        {
            // Only the From visibility changes; its other settings and the To labels are
            // untouched.
            labels.From.Visible = visible;

            return this;
        }

        /// <summary>
        /// The range "from" point labels options.
        /// </summary>
        public ChartRangeAreaLabelsBuilder From(System.Action<ChartPointLabelsBuilder> configurator)
        {
            // From and To are separate objects, each configured independently and edited in place.
            configurator(new ChartPointLabelsBuilder(labels.From));

            return this;
        }

        /// <summary>
        /// The range "to" point labels options.
        /// </summary>
        public ChartRangeAreaLabelsBuilder To(bool visible)
        {
            labels.To.Visible = visible;

            return this;
        }

        /// <summary>
        /// The range "to" point labels options.
        /// </summary>
        public ChartRangeAreaLabelsBuilder To(System.Action<ChartPointLabelsBuilder> configurator)
        {
            configurator(new ChartPointLabelsBuilder(labels.To));

            return this;
        }
        /// <summary>
        /// Set the labels position.
        /// </summary>
        public ChartRangeAreaLabelsBuilder Position(ChartRangeAreaLabelsPosition position)
        {
            // Set on the parent labels object, not on From or To.
            labels.Position = position;

            return this;
        }
    }
}
