/*
 * Combines child filters into one boolean expression over a shared instance expression, folding
 * them left to right with AndAlso or OrElse as the logical operator chooses.
 */
namespace Kendo.Mvc
{
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Several conditions joined with And or Or; an empty composite lets every item through.
    /// </summary>
    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public CompositeFilterDescriptor()
        {
            FilterDescriptors = new List<IFilterDescriptor>();
        }

        public FilterCompositionLogicalOperator LogicalOperator { get; set; }

        public IList<IFilterDescriptor> FilterDescriptors { get; set; }

        public Expression CreateFilterExpression(Expression instance)
        {
            Expression result = null;

            foreach (var descriptor in FilterDescriptors)
            {
                var expression = descriptor.CreateFilterExpression(instance);
                // The fold is left-nested: children a, b and c under Or give (a || b) || c, and
                // any operator value other than Or joins with AndAlso.
                result = result == null
                    ? expression
                    : LogicalOperator == FilterCompositionLogicalOperator.Or
                        ? Expression.OrElse(result, expression)
                        : Expression.AndAlso(result, expression);
            }

            return result ?? Expression.Constant(true);
        }
    }
}
