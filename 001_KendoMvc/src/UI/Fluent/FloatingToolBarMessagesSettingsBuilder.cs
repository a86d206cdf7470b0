/*
 * Fluent setter for the floating toolbar's message texts: the drag-handle label and the four texts
 * for moving up, down, left and right. Each method stores the string as given on the wrapped
 * messages settings and returns the builder. Null or empty strings are not checked.
 */
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingToolBarMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly FloatingToolBarMessagesSettings container;
        public FloatingToolBarMessagesSettingsBuilder(FloatingToolBarMessagesSettings settings)
        {
            container = settings;
        }
        public FloatingToolBarMessagesSettingsBuilder DragHandle(string value)
        {
            container.DragHandle = value;
            return this;
        }
        /// <summary>
        /// The four Moved* setters are independent, so setting one leaves the others unchanged.
        /// </summary>
        public FloatingToolBarMessagesSettingsBuilder MovedUp(string value)
        {
            container.MovedUp = value;
            return this;
        }
        public FloatingToolBarMessagesSettingsBuilder MovedDown(string value)
        {
            container.MovedDown = value;
            return this;
        }
        public FloatingToolBarMessagesSettingsBuilder MovedLeft(string value)
        {
            container.MovedLeft = value;
            return this;
        }
        public FloatingToolBarMessagesSettingsBuilder MovedRight(string value)
        {
            container.MovedRight = value;
            return this;
        }
    }
}
