/*
 * Defines the shapes a skeleton grid item can take and maps each one to the lowercase string
 * written into the item's JSON.
 */
namespace Kendo.Mvc.UI
{
    public enum SkeletonContainerItemShape
    {
        Rectangle = 1,
        Text = 2,
        Circle = 3
    }

    internal static class SkeletonContainerItemShapeExtensions
    {
        /// <summary>
        /// Named members map to lowercase names. An undefined underlying value falls back to
        /// ToString(), giving its number as text. Null returns null.
        /// </summary>
        internal static string Serialize(this SkeletonContainerItemShape? value)
        {
            if (value.HasValue)
            {
                switch (value)
                {
                    case SkeletonContainerItemShape.Rectangle:
                        return "rectangle";
                    case SkeletonContainerItemShape.Text:
                        return "text";
                    case SkeletonContainerItemShape.Circle:
                        return "circle";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this SkeletonContainerItemShape value)
        {
            return Serialize((SkeletonContainerItemShape?)value);
        }
    }
}
