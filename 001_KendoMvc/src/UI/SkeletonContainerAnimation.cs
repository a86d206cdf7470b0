/*
 * Defines the skeleton animation choices and maps each one to the lowercase string written into
 * the client options.
 */
namespace Kendo.Mvc.UI
{
    public enum SkeletonContainerAnimation
    {
        None = 1,
        Wave = 2,
        Pulse = 3
    }

    internal static class SkeletonContainerAnimationExtensions
    {
        /// <summary>
        /// The three named members map to their lowercase names. Any other underlying value, such
        /// as one cast from 7, falls through to ToString() and gives "7". Null returns null.
        /// </summary>
        internal static string Serialize(this SkeletonContainerAnimation? value)
        {
            if (value.HasValue)
            {
                switch (value)
                {
                    case SkeletonContainerAnimation.None:
                        return "none";
                    case SkeletonContainerAnimation.Wave:
                        return "wave";
                    case SkeletonContainerAnimation.Pulse:
                        return "pulse";
                }
            }

            return value?.ToString();
        }

        /// <summary>
        /// Casts to nullable so both overloads share one mapping.
        /// </summary>
        internal static string Serialize(this SkeletonContainerAnimation value)
        {
            return Serialize((SkeletonContainerAnimation?)value);
        }
    }
}
