/*
 * Security trimming settings, on by default with parent hiding off.
 */
namespace Kendo.Mvc.UI
{
    public class SecurityTrimming
    {
        public SecurityTrimming()
        {
            Enabled = true;
            HideParent = false;
        }

        public bool Enabled { get; set; }
        public bool HideParent { get; set; }
    }
}
