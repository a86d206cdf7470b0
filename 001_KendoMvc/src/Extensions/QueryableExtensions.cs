/*
 * Untyped entry points reach the generic Process through a cached reflected method closed over the
 * element type. Process keeps a fixed order: filters before the total, aggregates over the
 * filtered list before paging, sorting before Skip/Take so the page is cut from the sorted order,
 * and grouping last on the materialized page. Group recurses one level per group descriptor.
 * Aggregate and Group read members through compiled getters built from the same dotted-path walk
 * that the sort keys use.
 */
namespace Kendo.Mvc.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.ModelBinding;

    /// <summary>
    /// Answers a <see cref="DataSourceRequest"/> over a sequence: filters, counts the total,
    /// computes the aggregates over every item that passed the filter, sorts (grouped members
    /// first), takes the page and groups it (each group with the aggregates of its items).
    /// </summary>
    public static class QueryableExtensions
    {
        /// <summary>
        /// Resolved once. Process is private and static, so GetMethod needs both NonPublic and
        /// Static or it returns null.
        /// </summary>
        private static readonly MethodInfo ProcessMethod = typeof(QueryableExtensions).GetMethod(nameof(Process), BindingFlags.NonPublic | BindingFlags.Static);

        public static DataSourceResult ToDataSourceResult(this IEnumerable enumerable, DataSourceRequest request)
        {
            // AsQueryable takes its element type from the IEnumerable<T> that the sequence
            // implements, and throws when it implements none.
            return enumerable.AsQueryable().ToDataSourceResult(request);
        }

        public static DataSourceResult ToDataSourceResult(this IEnumerable enumerable, DataSourceRequest request, ModelStateDictionary modelState)
        {
            return enumerable.AsQueryable().ToDataSourceResult(request, modelState);
        }

        public static DataSourceResult ToDataSourceResult(this IQueryable queryable, DataSourceRequest request)
        {
            // Process is closed over the runtime element type, so a query of Order runs
            // Process<Order>; an exception thrown inside arrives wrapped in
            // TargetInvocationException.
            return (DataSourceResult)ProcessMethod.MakeGenericMethod(queryable.ElementType).Invoke(null, new object[] { queryable, request });
        }

        /// <summary>
        /// As <see cref="ToDataSourceResult(IQueryable, DataSourceRequest)"/>; an invalid model state
        /// puts its errors in <see cref="DataSourceResult.Errors"/>, keyed by field.
        /// </summary>
        public static DataSourceResult ToDataSourceResult(this IQueryable queryable, DataSourceRequest request, ModelStateDictionary modelState)
        {
            // The data is processed even when the model state is invalid, so the result carries
            // rows and errors together.
            var result = queryable.ToDataSourceResult(request);

            if (modelState != null && !modelState.IsValid)
            {
                // Only entries with errors appear. A key "Price" with one error becomes
                // Errors["Price"] = { errors = [message] }, and an error with an empty message
                // uses its exception's message or null.
                result.Errors = modelState
                    .Where(entry => entry.Value.Errors.Count > 0)
                    .ToDictionary(
                        entry => entry.Key,
                        entry => (object)new Dictionary<string, object>
                        {
                            { "errors", entry.Value.Errors.Select(e => string.IsNullOrEmpty(e.ErrorMessage) ? e.Exception?.Message : e.ErrorMessage).ToArray() },
                        });
            }

            return result;
        }

        private static DataSourceResult Process<T>(IQueryable<T> source, DataSourceRequest request)
        {
            // A single parameter node serves every filter and sort-key lambda, because each lambda
            // body must refer to the same parameter instance as its lambda.
            var item = Expression.Parameter(typeof(T), "item");
            var result = new DataSourceResult();

            foreach (var filter in request.Filters ?? new List<IFilterDescriptor>())
            {
                // Each top-level filter adds its own Where, so top-level filters are ANDed; a
                // composite supplies its own And or Or.
                source = source.Where(Expression.Lambda<Func<T, bool>>(filter.CreateFilterExpression(item), item));
            }

            // Counted after filtering and before paging, so Total covers every page.
            result.Total = source.Count();

            var aggregates = request.Aggregates ?? new List<AggregateDescriptor>();
            List<T> filtered = null;
            if (aggregates.Count > 0)
            {
                // Materialized only when aggregates are requested. The same list is handed to
                // Group so that group aggregates also cover items on other pages; otherwise it
                // stays null.
                filtered = source.ToList();
                // Flattens member, function and value into one AggregateResult per pair:
                // "Price-sum-max" gives two results for Price.
                result.AggregateResults = Aggregate(filtered, aggregates)
                    .SelectMany(member => member.Value.Select(f => new AggregateResult { Member = member.Key, AggregateMethodName = f.Key, Value = f.Value }))
                    .ToList();
            }

            var groups = request.Groups ?? new List<GroupDescriptor>();
            bool first = true;
            // Group members sort ahead of the explicit sorts so that a group's items are adjacent.
            // Grouping by Category and then sorting Price descending gives
            // OrderBy(Category).ThenByDescending(Price).
            foreach (var sort in groups.Concat(request.Sorts ?? new List<SortDescriptor>()))
            {
                var key = Expression.Lambda(Member(item, sort.Member), item);
                var method = (first ? "OrderBy" : "ThenBy") + (sort.SortDirection == ListSortDirection.Descending ? "Descending" : "");
                // Built by name because the key type is known only at run time. CreateQuery keeps
                // the sort inside the provider's query rather than running it in memory.
                source = source.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new[] { typeof(T), key.ReturnType }, source.Expression, Expression.Quote(key)));
                first = false;
            }

            // A page size of zero or less returns every item, and a page below 1 counts as 1; Page
            // 3 with PageSize 20 skips 40 and takes 20.
            if (request.PageSize > 0)
            {
                source = source.Skip((Math.Max(request.Page, 1) - 1) * request.PageSize).Take(request.PageSize);
            }

            var data = source.ToList();
            // Grouping sees only the page, so a group split across pages appears on each of them
            // with that page's items.
            result.Data = groups.Count > 0 ? Group(data, filtered, groups, 0, aggregates) : data;

            return result;
        }

        /// <summary>
        /// Groups the page's items; a group's aggregates cover every filtered item with its key
        /// (<paramref name="all"/>, null when no aggregates are asked), also those on other pages.
        /// </summary>
        private static List<DataSourceGroup> Group<T>(IEnumerable<T> items, IList<T> all, IList<GroupDescriptor> groups, int level, IList<AggregateDescriptor> aggregates)
        {
            var key = Getter<T>(groups[level].Member);
            bool last = level == groups.Count - 1;

            // GroupBy yields groups in order of first appearance, which follows the sort applied
            // earlier. Count is the number of this page's items in the group.
            return items.GroupBy(key).Select(g =>
            {
                // The whole filtered list is scanned for each group, with keys compared by
                // object.Equals so boxed values compare by value; a null list yields empty
                // aggregates.
                var whole = all == null ? null : all.Where(item => Equals(key(item), g.Key)).ToList();
                return new DataSourceGroup
                {
                    Member = groups[level].Member,
                    Key = g.Key,
                    HasSubgroups = !last,
                    Count = g.Count(),
                    Items = last ? g.ToList() : (IEnumerable)Group(g, whole, groups, level + 1, aggregates),
                    Aggregates = Aggregate(whole ?? new List<T>(), aggregates),
                };
            }).ToList();
        }

        /// <summary>
        /// Two descriptors for the same member share one inner dictionary, and a repeated function
        /// overwrites the earlier value.
        /// </summary>
        private static IDictionary<string, IDictionary<string, object>> Aggregate<T>(IList<T> items, IList<AggregateDescriptor> aggregates)
        {
            var result = new Dictionary<string, IDictionary<string, object>>();

            foreach (var aggregate in aggregates)
            {
                // Nulls are dropped for every function except count, which counts all items.
                var values = items.Select(Getter<T>(aggregate.Member)).ToList();
                var present = values.Where(v => v != null).ToList();
                var functions = result.TryGetValue(aggregate.Member, out var known) ? known : result[aggregate.Member] = new Dictionary<string, object>();

                foreach (var function in aggregate.Aggregates)
                {
                    functions[function] = Compute(function, values.Count, present);
                }
            }

            return result;
        }

        private static object Compute(string function, int count, List<object> values)
        {
            // Sums of whole numbers stay whole; of float/double members double; others decimal.
            // Averages are double or decimal likewise.
            bool floating = values.Any(v => v is double || v is float);
            // An empty list is also "whole", so a sum of no values is 0L. Ints 1 and 2 sum to 3L;
            // int mixed with double sums as double; ulong or decimal values sum as decimal.
            bool whole = values.All(v => v is int || v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint);
            switch (function)
            {
                case "count":
                    return count;
                case "sum":
                    return whole ? values.Sum(Convert.ToInt64) : floating ? values.Sum(Convert.ToDouble) : (object)values.Sum(Convert.ToDecimal);
                case "average":
                    // Integer averages go through decimal: 1 and 2 give 1.5m.
                    return values.Count == 0 ? null : floating ? values.Average(Convert.ToDouble) : (object)values.Average(Convert.ToDecimal);
                case "min":
                    // Comparer<object>.Default requires values that are comparable with one
                    // another, so a member holding mixed types throws here.
                    return values.Count == 0 ? null : values.OrderBy(v => v, Comparer<object>.Default).First();
                case "max":
                    return values.Count == 0 ? null : values.OrderBy(v => v, Comparer<object>.Default).Last();
            }

            // Only lower-case names match; AggregateDescriptor.Deserialize lower-cases them.
            throw new NotSupportedException("Aggregate function " + function);
        }

        private static Func<T, object> Getter<T>(string member)
        {
            var item = Expression.Parameter(typeof(T), "item");
            // Boxing to object lets one delegate type serve any member. The lambda is compiled
            // anew on each call.
            return Expression.Lambda<Func<T, object>>(Expression.Convert(Member(item, member), typeof(object)), item).Compile();
        }

        private static Expression Member(Expression instance, string member)
        {
            foreach (var name in member.Split('.'))
            {
                // "Customer.Name" reads Customer and then Name; a segment naming no property or
                // field makes PropertyOrField throw ArgumentException.
                instance = Expression.PropertyOrField(instance, name);
            }
            return instance;
        }
    }
}
