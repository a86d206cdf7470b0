namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes the client script that hands the script keys to the client.
    /// </summary>
    public interface ILicensingInitializer
    {
        string Initialize(IEnumerable<string> scriptKeys);
    }
}
