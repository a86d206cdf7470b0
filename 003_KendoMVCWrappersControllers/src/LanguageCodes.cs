/*
 * Two-letter language code constants used by the localization helper.
 */
namespace KendoMVCWrappers.Controllers
{
    // ISO 639-1 language codes
    public static class LanguageCodes
    {
        public const string GERMAN = "de";
        public const string ENGLISH = "en";
    }
}
