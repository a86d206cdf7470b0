namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Virtualization of a list's items. Serialize gives the options object, or true when
    /// virtualization is on with nothing else set.
    /// </summary>
    public class VirtualSettings
    {
        public bool Enable { get; set; }

        public int? ItemHeight { get; set; }

        public ClientHandlerDescriptor ValueMapper { get; set; }

        public string MapValueTo { get; set; }

        public object Serialize()
        {
            var json = new Dictionary<string, object>();

            if (ItemHeight.HasValue)
            {
                json["itemHeight"] = ItemHeight;
            }

            if (ValueMapper != null && ValueMapper.HasValue())
            {
                json["valueMapper"] = ValueMapper;
            }

            if (MapValueTo.HasValue())
            {
                json["mapValueTo"] = MapValueTo;
            }

            if (json.Count == 0)
            {
                return true;
            }

            return json;
        }
    }
}
