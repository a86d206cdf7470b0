namespace Kendo.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The aggregates computed over one member; written as "Member-sum" or "Member-sum-max".
    /// Functions: count, sum, average, min, max.
    /// </summary>
    public class AggregateDescriptor : IDescriptor
    {
        public static readonly string[] Functions = { "count", "sum", "average", "min", "max" };

        public AggregateDescriptor()
        {
            Aggregates = new List<string>();
        }

        public string Member { get; set; }

        public IList<string> Aggregates { get; private set; }

        public void Deserialize(string source)
        {
            // Trailing pieces that name a function are the aggregates; the rest is the member.
            var parts = source.Split('-').ToList();
            Aggregates.Clear();
            while (parts.Count > 1 && Functions.Contains(parts[parts.Count - 1].ToLowerInvariant()))
            {
                Aggregates.Insert(0, parts[parts.Count - 1].ToLowerInvariant());
                parts.RemoveAt(parts.Count - 1);
            }

            Member = string.Join("-", parts);
        }

        public string Serialize()
        {
            return string.Join("-", new[] { Member }.Concat(Aggregates));
        }
    }
}
