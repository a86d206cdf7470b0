/*
 * Exposes a ViewDataDictionary through IViewDataContainer; the generic container also sets the
 * supplied model as that dictionary's Model when constructed.
 */
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    internal class GridViewDataContainer<T> : IViewDataContainer where T : class
    {
        public GridViewDataContainer(T model, ViewDataDictionary viewData)
        {
            ViewData = viewData;
            // Writes into the passed-in dictionary itself, so the caller's ViewData sees this
            // model too.
            ViewData.Model = model;
        }

        public ViewDataDictionary ViewData
        {
            get;
            set;
        }
    }

    internal class GridViewDataContainer : IViewDataContainer
    {
        public ViewDataDictionary ViewData
        {
            get;
            set;
        }
    }
}
