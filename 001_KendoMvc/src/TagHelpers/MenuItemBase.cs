namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A menu item given to the menu tag through its bind-to attribute; each value becomes the
    /// menu-item attribute of the same name.
    /// </summary>
    public class MenuItemBase
    {
        public string Text { get; set; }

        public string Url { get; set; }

        public string ActionName { get; set; }

        public string ControllerName { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public bool? Separator { get; set; }

        public string Icon { get; set; }

        public string IconClass { get; set; }
    }
}
