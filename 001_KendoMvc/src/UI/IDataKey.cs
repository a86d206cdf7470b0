namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the configuration of a data key.
    /// </summary>
    public interface IDataKey
    {
        /// <summary>
        /// Gets the name of the data key.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets or sets the name of the action link route.
        /// </summary>
        string RouteKey
        {
            // Settable, unlike Name, so the route parameter name can differ from the key name.
            get;
            set;
        }

        /// <summary>
        /// Returns the value of the data key in the specified data item.
        /// </summary>
        /// <param name="dataItem">The data item.</param>
        /// <returns></returns>
        object GetValue(object dataItem);
    }
}
