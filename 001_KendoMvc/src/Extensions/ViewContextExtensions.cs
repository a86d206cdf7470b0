namespace Kendo.Mvc.Extensions
{
    using System.Collections.Specialized;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Per-request state kept in HttpContext.Items: the deferred scripts and styles (ordered by
    /// name) and whether the licensing script has been rendered.
    /// </summary>
    public static class ViewContextExtensions
    {
        public const string DeferredScriptsKey = "$DeferredScriptsKey$";

        public const string DeferredStylesKey = "$DeferredStylesKey$";

        private const string LicensingScriptKey = "$HtmlHelperLicensingScript$";

        /// <summary>
        /// Stores the script under the name; a second script under the same name replaces the
        /// first and keeps its place.
        /// </summary>
        public static void AppendScriptToContext(this ViewContext viewContext, string script, string name)
        {
            Append(viewContext, DeferredScriptsKey, script, name);
        }

        public static void AppendStyleToContext(this ViewContext viewContext, string style, string name)
        {
            Append(viewContext, DeferredStylesKey, style, name);
        }

        public static bool IsHtmlHelperLicensingScriptRendered(this ViewContext viewContext)
        {
            return viewContext.HttpContext.Items.ContainsKey(LicensingScriptKey);
        }

        public static void TrackHtmlHelperLicensingScript(this ViewContext viewContext)
        {
            viewContext.HttpContext.Items[LicensingScriptKey] = true;
        }

        public static void UntrackHtmlHelperLicensingScript(this ViewContext viewContext)
        {
            viewContext.HttpContext.Items.Remove(LicensingScriptKey);
        }

        private static void Append(ViewContext viewContext, string key, string value, string name)
        {
            var items = viewContext.HttpContext.Items;

            if (!items.ContainsKey(key))
            {
                items[key] = new OrderedDictionary();
            }

            ((OrderedDictionary)items[key])[name ?? string.Empty] = value;
        }
    }
}
