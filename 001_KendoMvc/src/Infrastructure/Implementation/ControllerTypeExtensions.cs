/*
 * Picks one controller type from a list of candidates: the first whose full name lacks the area
 * namespace segment, or else the first entry.
 */
namespace Kendo.Mvc.Infrastructure.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class ControllerTypeExtensions
    {
        private const string AreaNamespaceSegment = ".Areas.";

        public static Type WithoutAreaControllers(IList<Type> controllerTypes)
        {
            // An empty list yields null; for example, if every candidate sits under an area, the
            // first candidate is returned.
            return controllerTypes.FirstOrDefault(controllerType => !IsAreaController(controllerType)) ??
                controllerTypes.FirstOrDefault();
        }

        private static bool IsAreaController(Type controllerType)
        {
            // A type with a null full name counts as not being an area controller.
            return controllerType.FullName != null && controllerType.FullName.IndexOf(AreaNamespaceSegment, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
