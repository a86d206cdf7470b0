namespace Kendo.Mvc.Infrastructure
{
    using System;

    /// <summary>
    /// Marks the option properties that WidgetFactory.DefaultSettings writes as client defaults.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SerializableSettingAttribute : Attribute
    {
    }
}
