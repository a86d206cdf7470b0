namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The tooltip of a slider, written into the widget's options under a key.
    /// </summary>
    public interface ISliderTooltipSettings
    {
        void SerializeTo(string key, IDictionary<string, object> options);
    }
}
