/*
 * Plain data holder for a chat toolbar button; it has no serialization logic of its own.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    public class ChatToolbarButtonSettings
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string IconClass { get; set; }
        public object Attr { get; set; }
    }
}
