namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.UI;

    /// <summary>
    /// A tab given to the tabstrip tag through its bind-to attribute; each value becomes the
    /// tabstrip-item attribute of the same name.
    /// </summary>
    public class TabStripItemBase
    {
        public string Text { get; set; }

        public bool? Selected { get; set; }

        public bool? Enabled { get; set; }

        public string Url { get; set; }

        public string ContentUrl { get; set; }

        public string Content { get; set; }

        public string Icon { get; set; }

        public string IconClass { get; set; }

        public IconPosition? IconPosition { get; set; }

        public bool? Closable { get; set; }
    }
}
