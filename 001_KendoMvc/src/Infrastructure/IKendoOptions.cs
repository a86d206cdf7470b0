namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// Settings that apply to every widget of the application.
    /// </summary>
    public interface IKendoOptions
    {
        /// <summary>
        /// When true, deferred widgets are written to the script file that
        /// WidgetFactory.DeferredScriptFile links, instead of inline.
        /// </summary>
        bool DeferToScriptFiles { get; set; }

        IconType IconType { get; set; }

        IDictionary<string, object> IconOverrides { get; set; }

        IDictionary<object, object> ComponentIconOverrides { get; set; }
    }
}
