#nullable enable
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Exposes the URL generator and the current view context to gauge implementations; both are
    /// read-only.
    /// </summary>
    public interface IGauge
    {
        /// <summary>
        /// Gets url generator instance responsible for resolving <see cref="System.Web.Mvc.UrlHelper"/><br />
        /// </summary>
        IUrlGenerator UrlGenerator { get; }

        /// <summary>
        /// Gets the ViewContext instance
        /// </summary>
        ViewContext ViewContext { get; }
    }
}
