namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// CSS class parts shared by the rendered components.
    /// </summary>
    public static class UIPrimitives
    {
        /// <summary>
        /// The size suffix of the component classes, e.g. "k-checkbox-sm".
        /// </summary>
        public static readonly IDictionary<ComponentSize, string> SizeClasses = new Dictionary<ComponentSize, string>
        {
            { ComponentSize.Small, "sm" },
            { ComponentSize.Medium, "md" },
            { ComponentSize.Large, "lg" },
            { ComponentSize.None, "none" }
        };
    }
}
