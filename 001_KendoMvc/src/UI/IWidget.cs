namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A widget rendered by an HTML helper: its name and the view data it reads its value from.
    /// </summary>
    public interface IWidget
    {
        string Name { get; }

        ViewDataDictionary ViewData { get; }
    }
}
