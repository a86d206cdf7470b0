namespace Kendo.Mvc.SharedSettings.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// A tag helper (such as a form item) that an editor tag nested in it registers with: the
    /// editor's client widget name and its serialized options.
    /// </summary>
    public interface IEditorContainer
    {
        string Editor { get; set; }

        IDictionary<string, object> EditorOptions { get; set; }
    }
}
