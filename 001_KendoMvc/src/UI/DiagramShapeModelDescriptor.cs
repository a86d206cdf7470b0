using System;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The schema model of the diagram's shapes data source, made from the shape type.
    /// </summary>
    public class DiagramShapeModelDescriptor : ModelDescriptor
    {
        public DiagramShapeModelDescriptor(Type modelType)
            : base(modelType)
        {
        }
    }
}
