namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the fill modes supported by the Chip component.
    /// </summary>
    public enum ChipFillMode
    {
        /// <summary>
        /// Sets a solid background color.
        /// </summary>
        Solid,

        /// <summary>
        /// Sets a transparent background color.
        /// </summary>
        Outline
    }

    internal static class ChipFillModeExtensions
    {
        /// <summary>
        /// Converts the fill mode to the lowercase name the client expects: Solid gives "solid",
        /// Outline gives "outline".
        /// </summary>
        internal static string Serialize(this ChipFillMode? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case ChipFillMode.Solid:
                        return "solid";
                    case ChipFillMode.Outline:
                        return "outline";
                }
            }

            if (value == null)
            {
                return null;
            }

            // Only a value outside the declared members reaches this line, returning its enum name
            // or number.
            return value.ToString();
        }

        /// <summary>
        /// The non-nullable overload reuses the nullable mapping so the two cannot drift apart.
        /// </summary>
        internal static string Serialize(this ChipFillMode value)
        {
            return Serialize(new ChipFillMode?(value));
        }
    }
}
