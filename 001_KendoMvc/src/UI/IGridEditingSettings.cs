namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration of the Grid editing settings.
    /// </summary>
    public interface IGridEditingSettings
    {
        /// <summary>
        /// Gets a boolean value which indicates whether editing is enabled.
        /// </summary>
        /// <value>The 'Enabled' option.</value>
        bool Enabled { get; }
    }
}
