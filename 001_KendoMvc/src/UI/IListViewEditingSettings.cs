namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration of the ListView editing settings.
    /// </summary>
    public interface IListViewEditingSettings
    {
        /// <summary>
        /// Gets a boolean value which indicates whether editing is enabled.
        /// </summary>
        /// <value>The 'Enabled' option.</value>
        bool Enabled { get; }
    }
}
