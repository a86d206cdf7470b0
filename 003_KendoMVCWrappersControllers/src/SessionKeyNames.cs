/*
 * Defines one string constant named for use as a session key.
 */
namespace KendoMVCWrappers.Controllers
{
    public static class SessionKeyNames
    {
        public const string LANGUAGE = "Language";
    }
}
