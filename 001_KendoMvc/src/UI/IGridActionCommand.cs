namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// A command of a grid's command column or toolbar.
    /// </summary>
    public interface IGridActionCommand
    {
        string Name { get; }

        string Text { get; set; }

        IDictionary<string, object> Serialize(IGridUrlBuilder urlBuilder);
    }
}
