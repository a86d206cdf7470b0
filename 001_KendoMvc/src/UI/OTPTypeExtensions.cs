namespace Kendo.Mvc.UI
{
    internal static class OTPTypeExtensions
    {
        /// <summary>
        /// Serializes the current nullable instance including all members.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current instance.</returns>
        internal static string Serialize(this OTPType? value)
        {
            if (value != null)
            {
                switch (value.Value)
                {
                    case OTPType.Text: return "text";
                    case OTPType.Number: return "number";
                    case OTPType.Password: return "password";
                }
            }

            // This has no null-conditional, unlike the stacking mapping. A null input calls
            // ToString on an empty Nullable and returns an empty string, not null. An undefined
            // value returns its number as text.
            return value.ToString();
        }

        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current instance.</returns>
        internal static string Serialize(this OTPType value)
        {
            return Serialize((OTPType?)value);
        }
    }
}
