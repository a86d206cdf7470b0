/*
 * Lists the states a Checkpoint can be in and maps each one to the camel-case string used as the
 * client widget's state option.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available types of Checkpoint State.
    /// </summary>
    public enum CheckpointState
    {
        StartOver,
        Restore,
        Redo
    }

    internal static class CheckpointStateExtensions
    {
        /// <summary>
        /// StartOver becomes "startOver", Restore becomes "restore" and Redo becomes "redo". Null
        /// returns null, and a value outside the named members falls back to ToString.
        /// </summary>
        internal static string Serialize(this CheckpointState? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case CheckpointState.StartOver:
                        return "startOver";
                    case CheckpointState.Restore:
                        return "restore";
                    case CheckpointState.Redo:
                        return "redo";
                }
            }

            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        /// <summary>
        /// Wraps the plain enum in a nullable so it goes through the same mapping as the nullable
        /// overload.
        /// </summary>
        internal static string Serialize(this CheckpointState value)
        {
            return Serialize(new CheckpointState?(value));
        }
    }
}
