namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Editing of the list view's items, through the edit template.
    /// </summary>
    public class ListViewEditableSettings : IListViewEditingSettings
    {
        public bool Enabled { get; set; }

        public string TemplateId { get; set; }
    }
}
