namespace Kendo.Mvc
{
    using System.Linq.Expressions;

    /// <summary>
    /// A condition on the items of a data source.
    /// </summary>
    public interface IFilterDescriptor
    {
        /// <summary>
        /// Builds the condition as a boolean expression over <paramref name="instance"/>.
        /// </summary>
        Expression CreateFilterExpression(Expression instance);
    }
}
