/*
 * Declares a contract for producing a chart object's settings as a string-keyed dictionary.
 */
#nullable enable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public interface IChartSerializer
    {
        IDictionary<string, object> Serialize();
    }
}
