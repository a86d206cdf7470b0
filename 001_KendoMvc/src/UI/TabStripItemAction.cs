using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
	/// <summary>
	/// Represents a TabStrip item action configuration settings.
	/// </summary>
	public class TabStripItemAction
	{
        /// <summary>
        /// IconSettings has no setter, so it must exist from construction. HtmlAttributes is not
        /// created here and stays null until assigned.
        /// </summary>
        public TabStripItemAction()
        {
            IconSettings = new TabStripItemActionIconSettings();
        }

		/// <summary>
		/// Icon name specifying which icon to load. Icons will be loaded from the Telerik icons web font.
		/// https://www.telerik.com/design-system/docs/foundation/iconography/list-of-icons/
		/// How to reference font icons:
		/// https://docs.telerik.com/kendo-ui/styles-and-layout/icons#font-icons
		/// All font icon classes start with <code>k-icon</code>.
		/// </summary>
		public string Icon { get; set; }

        /// <summary>
        /// The icon settings of the TabStrip action.
        /// </summary>
        public TabStripItemActionIconSettings IconSettings { get; }

        /// <summary>
        ///  Optional CSS class which enables an external icon provider or an SVG sprite icon.
        /// </summary>
        public string IconClass { get; set; }

		/// <summary>
		/// Sets HTML attributes that will be rendered on the TabStrip item actions.
		/// </summary>
		public IDictionary<string, object> HtmlAttributes { get; set; }

		/// <summary>
		/// The descriptor of the JavaScript <strong>function</strong> or the handler name that will be executed when the action is clicked.
        /// The first function parameter contains data on the clicked action.
		/// Overrides the <code>url</code> setting.
		/// </summary>
		public ClientHandlerDescriptor Action { get; set; }

        /// <summary>
        /// Set by callers. Nothing in this class assigns it.
        /// </summary>
        public TabStrip TabStrip { get; set; }
    }
}
