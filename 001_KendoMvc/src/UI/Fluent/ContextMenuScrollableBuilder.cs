/*
 * Fluent builder that writes scroll options into the ContextMenuScrollable instance it is given.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class ContextMenuScrollableBuilder: IHideObjectMembers
    {
        private readonly ContextMenuScrollable settings;

        public ContextMenuScrollableBuilder(ContextMenuScrollable settings)
        {
            this.settings = settings;
        }

        public virtual ContextMenuScrollableBuilder Distance(int pixels)
        {
            // Setting a distance also turns scrolling on, so callers need no separate enable step.
            settings.Distance = pixels;
            settings.Enabled = true;

            return this;
        }
    }
}
