/*
 * Exposes one model through IViewDataContainer by setting it as Model on the given dictionary,
 * which is changed in place rather than copied.
 */
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    internal class ListViewViewDataContainer<T> : IViewDataContainer
        where T : class
    {
        public ListViewViewDataContainer(T model, ViewDataDictionary viewData)
        {
            ViewData = viewData;
            ViewData.Model = model;
        }

        public ViewDataDictionary ViewData { get; set; }
    }
}
