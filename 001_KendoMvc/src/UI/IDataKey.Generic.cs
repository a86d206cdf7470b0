namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A data key of a model type that writes its value as a hidden field.
    /// </summary>
    public interface IDataKey<T> : IDataKey
    {
        string HiddenFieldHtml(IHtmlHelper<T> htmlHelper);
    }
}
