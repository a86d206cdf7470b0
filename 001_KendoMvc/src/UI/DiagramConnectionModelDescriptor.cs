using System;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The schema model of the diagram's connections data source, made from the connection type.
    /// </summary>
    public class DiagramConnectionModelDescriptor : ModelDescriptor
    {
        public DiagramConnectionModelDescriptor(Type modelType)
            : base(modelType)
        {
        }
    }
}
