/*
 * Defines where a badge sits relative to its host and maps each placement to a lowercase string
 * for serialized options.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Infrastructure.Implementation;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    public enum BadgePlacement
    {
        Edge,
        Inside,
        Outside
    }

    internal static class BadgePlacementExtensions
    {
        internal static string Serialize(this BadgePlacement value)
        {
            switch (value)
            {
                case BadgePlacement.Edge: return "edge";
                case BadgePlacement.Inside: return "inside";
                case BadgePlacement.Outside: return "outside";
                // A value cast from an undefined number falls through to ToString, which yields
                // its numeric text rather than a lowercase name.
                default: return value.ToString();
            }
        }
    }
}
