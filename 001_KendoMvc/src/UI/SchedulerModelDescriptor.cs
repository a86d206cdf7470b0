using System;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The model of a scheduler's data source, made from the members of the event type.
    /// </summary>
    public class SchedulerModelDescriptor : ModelDescriptor
    {
        public SchedulerModelDescriptor(Type modelType)
            : base(modelType)
        {
        }
    }
}
