namespace Kendo.Mvc.Resources
{
    /// <summary>
    /// The texts of the exceptions the library throws.
    /// </summary>
    public static class Exceptions
    {
        public const string MemberExpressionRequired = "The expression must access a field or property, for example x => x.Name.";
    }
}
