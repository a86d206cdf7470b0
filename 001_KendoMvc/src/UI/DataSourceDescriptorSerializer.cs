/*
 * Joins serialized descriptors with a tilde and splits such strings back into new descriptors,
 * each filled by its own Deserialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
	public class DataSourceDescriptorSerializer
	{
		private const string ColumnDelimiter = "~";

		public static string Serialize<T>(IEnumerable<T> descriptors) where T : IDescriptor
		{
			if (!descriptors.Any())
			{
				// An empty sequence yields a lone tilde, which Deserialize reads back as an empty
				// list because empty entries are removed.
				return ColumnDelimiter;
			}

			string[] items = descriptors.Select(d => d.Serialize()).ToArray();
			return string.Join(ColumnDelimiter, items);
		}

		public static IList<T> Deserialize<T>(string from) where T : IDescriptor, new()
		{
			var items = new List<T>();

			if (!from.HasValue())
			{
				return items;
			}

			foreach (string serialized in from.Split(ColumnDelimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
			{
				var item = new T();
				item.Deserialize(serialized);
				items.Add(item);
			}

			return items;
		}
	}
}
