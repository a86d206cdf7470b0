namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A widget bound by its Name to the view data.
    /// </summary>
    public interface IWidget
    {
        string Name { get; }

        ViewDataDictionary ViewData { get; }
    }
}
