/*
 * Converts NodesAlign values, nullable or not, into the lowercase strings used in serialized
 * widget settings; the non-nullable overload reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class NodesAlignExtensions
    {
        internal static string Serialize(this NodesAlign? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                case NodesAlign.Stretch: return "stretch";
                case NodesAlign.Left: return "left";
                case NodesAlign.Right: return "right";
                }
            }

        	// Null gives null, and any value not matched above falls back to its ToString text.
        	return value?.ToString();
		}

        internal static string Serialize(this NodesAlign value)
        {
        	return ((NodesAlign?) value).Serialize();
		}
    }
}
