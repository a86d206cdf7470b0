/*
 * Shared abstract base for grid toolbar commands; it adds only the type parameter to
 * GridActionCommandBase.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public abstract class GridToolBarCommandBase<T> : GridActionCommandBase where T : class
    {
        protected GridToolBarCommandBase() { }
    }
}
