namespace Kendo.Mvc
{
    /// <summary>
    /// The comparisons a filter makes; the comment names the operator in a request.
    /// </summary>
    public enum FilterOperator
    {
        IsLessThan,               // lt
        IsLessThanOrEqualTo,      // lte
        IsEqualTo,                // eq
        IsNotEqualTo,             // neq
        IsGreaterThanOrEqualTo,   // gte
        IsGreaterThan,            // gt
        StartsWith,               // startswith
        EndsWith,                 // endswith
        Contains,                 // contains
        DoesNotContain,           // doesnotcontain
        IsContainedIn,            // in
        IsNull,                   // isnull
        IsNotNull,                // isnotnull
        IsEmpty,                  // isempty
        IsNotEmpty,               // isnotempty
        IsNullOrEmpty,            // isnullorempty
        IsNotNullOrEmpty,         // isnotnullorempty
    }
}
