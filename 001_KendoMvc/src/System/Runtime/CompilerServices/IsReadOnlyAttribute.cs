namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Reserved for use by a compiler for tracking metadata.
    /// This class should not be used by developers in source code.
    /// This API is not CLS-compliant.
    /// </summary>
    internal sealed class IsReadOnlyAttribute : Attribute
    {
        /// <summary>
        /// Declared internally so the compiler can mark readonly references when building against
        /// .NET Standard 2.0, which lacks this type.
        /// </summary>
        public IsReadOnlyAttribute()
        {
        }
    }
}
