/*
 * Writes pager options onto the PageableSettings object passed to the constructor. Every method
 * sets one property and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures a widget's pager.
    /// </summary>
    public class PageableBuilder : IHideObjectMembers
    {
        private readonly PageableSettings pager;

        public PageableBuilder(PageableSettings pager)
        {
            this.pager = pager;
        }

        public PageableBuilder Enabled(bool value)
        {
            pager.Enabled = value;
            return this;
        }

        public PageableBuilder Info(bool value)
        {
            pager.Info = value;
            return this;
        }

        public PageableBuilder Numeric(bool value)
        {
            pager.Numeric = value;
            return this;
        }

        public PageableBuilder PreviousNext(bool value)
        {
            pager.PreviousNext = value;
            return this;
        }

        public PageableBuilder Input(bool value)
        {
            pager.Input = value;
            return this;
        }

        public PageableBuilder Refresh(bool value)
        {
            pager.Refresh = value;
            return this;
        }

        public PageableBuilder ButtonCount(int value)
        {
            // The button count is stored unchecked, so zero or a negative number passes through.
            pager.ButtonCount = value;
            return this;
        }

        public PageableBuilder PageSizes(bool enabled)
        {
            // Both PageSizes overloads write the same property, so whichever call comes last wins.
            // For example, PageSizes(true) followed by PageSizes(new object[] { 10, 20 }) leaves
            // the array.
            pager.PageSizes = enabled;
            return this;
        }

        public PageableBuilder PageSizes(object[] sizes)
        {
            // The array is stored as given; its element type is object, so numbers and strings can
            // be mixed, and null is stored too.
            pager.PageSizes = sizes;
            return this;
        }
    }
}
