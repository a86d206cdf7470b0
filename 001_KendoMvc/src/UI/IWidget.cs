namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
<<<<<<< HEAD
    /// A widget bound by its Name to the view data.
=======
    /// A widget rendered by an HTML helper: its name and the view data it reads its value from.
>>>>>>> core-a
    /// </summary>
    public interface IWidget
    {
        string Name { get; }

        ViewDataDictionary ViewData { get; }
    }
}
