/*
 * Holds the Window's modal options; Serialize writes preventScroll only when it is set, and adds
 * no other key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The modal settings of the Window.
    /// </summary>
    public class WindowModalSettings : JsonObject
    {
        public bool? PreventScroll { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (PreventScroll.HasValue)
            {
                json["preventScroll"] = PreventScroll;
            }
        }
    }
}
