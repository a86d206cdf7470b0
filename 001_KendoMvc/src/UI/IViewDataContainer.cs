namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Holds the view data (with the model) that a server-rendered template is executed with.
    /// </summary>
    public interface IViewDataContainer
    {
        ViewDataDictionary ViewData { get; set; }
    }
}
