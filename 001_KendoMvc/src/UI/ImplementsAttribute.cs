namespace Kendo.Mvc.UI.Fluent.Infrastructure
{
    using System;

    /// <summary>
    /// Marks a class as playing the part of the given interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }
}
