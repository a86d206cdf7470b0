/*
 * Fluent setter for a floating toolbar's container alignment. It wraps the alignment settings
 * passed in and lets callers set the horizontal and vertical enum values independently, each call
 * returning the builder for chaining.
 */
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingToolBarContainerAlignSettingsBuilder : IHideObjectMembers
    {
        private readonly FloatingToolBarContainerAlignSettings container;
        public FloatingToolBarContainerAlignSettingsBuilder(FloatingToolBarContainerAlignSettings settings)
        {
            container = settings;
        }
        public FloatingToolBarContainerAlignSettingsBuilder Horizontal(FloatingToolBarHorizontalAlign value)
        {
            container.Horizontal = value;
            return this;
        }
        public FloatingToolBarContainerAlignSettingsBuilder Vertical(FloatingToolBarVerticalAlign value)
        {
            container.Vertical = value;
            return this;
        }
    }
}
