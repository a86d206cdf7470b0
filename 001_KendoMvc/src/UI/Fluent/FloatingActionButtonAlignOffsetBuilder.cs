/*
 * Sets the horizontal and vertical offsets of a floating action button's alignment as strings. The
 * string overloads store the value unchanged, so it must carry its own unit. The int overloads
 * append "px": for example, Horizontal(16) stores "16px" and Vertical(-8) stores "-8px".
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingActionButtonAlignOffsetBuilder : IHideObjectMembers
    {
        private readonly FloatingActionButtonAlignOffset container;

        public FloatingActionButtonAlignOffsetBuilder(FloatingActionButtonAlignOffset settings)
        {
            container = settings;
        }

        public FloatingActionButtonAlignOffsetBuilder Horizontal(string value)
        {
            container.Horizontal = value;

            return this;
        }

        public FloatingActionButtonAlignOffsetBuilder Horizontal(int value)
        {
            container.Horizontal = value.ToString() + "px";

            return this;
        }

        public FloatingActionButtonAlignOffsetBuilder Vertical(string value)
        {
            container.Vertical = value;

            return this;
        }

        public FloatingActionButtonAlignOffsetBuilder Vertical(int value)
        {
            container.Vertical = value.ToString() + "px";

            return this;
        }
    }
}
