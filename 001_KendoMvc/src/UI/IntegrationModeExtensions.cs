/*
 * Converts IntegrationMode values to the lowercase strings used in client options; the
 * non-nullable overload casts to nullable and delegates.
 */
namespace Kendo.Mvc.UI
{
    internal static class IntegrationModeExtensions
    {
        internal static string Serialize(this IntegrationMode? value)
        {
            switch (value)
            {
                case IntegrationMode.WebSpeech:
                    return "webspeech";
                case IntegrationMode.None:
                    return "none";
            }

            // Values without a case above fall back to the enum name, and null returns null.
            return value?.ToString();
        }

        internal static string Serialize(this IntegrationMode value)
        {
            return Serialize((IntegrationMode?)value);
        }
    }
}
