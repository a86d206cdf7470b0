namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the default <see cref="IGridTableBulderFactory"/> implementation.
    /// </summary>
    public class GridTableBuilderFactory : IGridTableBulderFactory
    {
        /// <summary>
        /// Creates the table builder.
        /// </summary>
        /// <param name="colsData">The cols data.</param>
        public IGridTableBuilder CreateTableBuilder(IEnumerable<GridColData> colsData)
        {
            return new GridTableBuilder(colsData);
        }

        /// <summary>
        /// Creates the decorated table builder.
        /// </summary>
        /// <param name="colsData">The cols data.</param>
        public IGridTableBuilder CreateDecoratedTableBuilder(IEnumerable<GridColData> colsData, GridRenderingData renderingData)
        {
            IGridTableBuilder builder = this.CreateTableBuilder(colsData);

            // Both decorators insert at index 0, so whichever runs later ends up leftmost in the
            // colgroup: the group cols go before the hierarchy col, as group cells go before the
            // hierarchy cell in a row.
            builder.Decorators.Add(new GridTableBuilderDetailViewColDecorator(renderingData.HasDetailTemplate));

            // Adds one group col per grouped member. With no grouping the count is 0 and nothing
            // is added.
            builder.Decorators.Add(new GridTableBuilderGroupColDecorator(renderingData.GroupMembers.Count()));

            return builder;
        }
    }
}
