namespace Kendo.Mvc.Rendering
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the contract for resolving icon overrides keyed by the original
    /// TagHelper icon name and (optionally) a unique component (grid) name.
    /// </summary>
    public interface IIconOverrideService
    {
        /// <summary>
        /// Registers a global icon override dictionary. Keys are the original icon names
        /// and values can be subsettings (strings/lists).
        /// </summary>
        /// <param name="dictionary">Override dictionary (icon -> settings or subsettings)</param>
        void SetGlobalOverrides(IDictionary<string, object> dictionary);

        /// <summary>
        /// Registers per-component (grid) icon overrides. Keys are the original icon names
        /// and the value is another dictionary where the key is the grid unique name (or default
        /// key/empty string when absent) and the value can be a string, list, or inner dictionary.
        /// </summary>
        /// <param name="dictionary">Override dictionary (icon -> component-specific settings)</param>
        void SetComponentOverrides(IDictionary<object, object> dictionary);

        /// <summary>
        /// Resolves an override for a specific icon name and (optionally) a component unique name.
        /// </summary>
        /// <param name="iconName">The original icon name.</param>
        /// <param name="componentName">The unique name of the component (e.g. grid name); can be null.</param>
        /// <returns>The matching override value (string / list / dictionary) or null when there is no override.</returns>
        object Resolve(string iconName, string componentName = null);

        /// <summary>
        /// Indicates whether any overrides have been registered.
        /// </summary>
        bool HasOverrides { get; }
    }
}
