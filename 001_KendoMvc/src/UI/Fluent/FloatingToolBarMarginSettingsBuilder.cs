/*
 * Fluent setter for a floating toolbar's margin, storing horizontal and vertical values as doubles
 * on the settings it wraps.
 */
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingToolBarMarginSettingsBuilder : IHideObjectMembers
    {
        private readonly FloatingToolBarMarginSettings container;
        public FloatingToolBarMarginSettingsBuilder(FloatingToolBarMarginSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Values pass through unchecked, so negative or NaN inputs reach the settings as given.
        /// </summary>
        public FloatingToolBarMarginSettingsBuilder Horizontal(double value)
        {
            container.Horizontal = value;
            return this;
        }
        public FloatingToolBarMarginSettingsBuilder Vertical(double value)
        {
            container.Vertical = value;
            return this;
        }
    }
}
