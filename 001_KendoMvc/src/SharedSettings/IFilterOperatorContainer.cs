namespace Kendo.Mvc.SharedSettings.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// A tag helper that holds filter operators: each operator's key ("eq", "neq" ...) with the
    /// text shown for it.
    /// </summary>
    public interface IFilterOperatorContainer
    {
        IDictionary<string, string> Operators { get; set; }
    }
}
