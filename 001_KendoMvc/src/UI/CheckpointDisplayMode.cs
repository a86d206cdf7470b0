/*
 * Lists the display modes a Checkpoint can use and converts each one to the lower-case string that
 * is sent as the client widget's displayMode option.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available types of Checkpoint Display Mode.
    /// </summary>
    public enum CheckpointDisplayMode
    {
        Always,
        Hover
    }

    internal static class CheckpointDisplayModeExtensions
    {
        /// <summary>
        /// Named members map to fixed strings, so Hover gives "hover". Null gives null, and any
        /// other value falls back to ToString.
        /// </summary>
        internal static string Serialize(this CheckpointDisplayMode? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case CheckpointDisplayMode.Always:
                        return "always";
                    case CheckpointDisplayMode.Hover:
                        return "hover";
                }
            }

            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        /// <summary>
        /// Wraps the value in a nullable and reuses the mapping above, so both overloads always
        /// agree.
        /// </summary>
        internal static string Serialize(this CheckpointDisplayMode value)
        {
            return Serialize(new CheckpointDisplayMode?(value));
        }
    }
}
