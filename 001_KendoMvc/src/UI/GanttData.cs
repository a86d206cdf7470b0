#nullable enable
using System;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the configuration of a gantt dependency.
    /// </summary>
    public interface IGanttDependency
    {
        /// <summary>
        /// Gets or sets the type of the dependency.
        /// </summary>
        DependencyType Type { get; set; }
    }

    /// <summary>
    /// Defines a planned task configuration.
    /// </summary>
    public interface IGanttPlannedTask : IGanttTask
    {
        /// <summary>
        /// Gets or sets the planned start date of the gantt item.
        /// </summary>
        DateTime PlannedStart { get; set; }

        /// <summary>
        /// Gets or sets the planned end date of the gantt item.
        /// </summary>
        DateTime PlannedEnd { get; set; }
    }
}
