/*
 * Fluent setter for how a floating toolbar handles items that do not fit. It assigns the overflow
 * mode, the scroll button type and position, and the scroll distance onto the overflow settings it
 * wraps, returning itself after each call.
 */
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingToolBarOverflowSettingsBuilder : IHideObjectMembers
    {
        private readonly FloatingToolBarOverflowSettings container;
        public FloatingToolBarOverflowSettingsBuilder(FloatingToolBarOverflowSettings settings)
        {
            container = settings;
        }
        public FloatingToolBarOverflowSettingsBuilder Mode(ToolBarOverflowMode value)
        {
            container.Mode = value;
            return this;
        }
        public FloatingToolBarOverflowSettingsBuilder ScrollButtons(ScrollButtonsType value)
        {
            container.ScrollButtons = value;
            return this;
        }
        public FloatingToolBarOverflowSettingsBuilder ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            container.ScrollButtonsPosition = value;
            return this;
        }
        /// <summary>
        /// The distance is a double stored without range checks, so zero or negative values are
        /// kept.
        /// </summary>
        public FloatingToolBarOverflowSettingsBuilder ScrollDistance(double value)
        {
            container.ScrollDistance = value;
            return this;
        }
    }
}
