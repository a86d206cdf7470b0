/*
 * Builds a DataSourceRequest from the first raw value of each key that the value provider returns.
 * Page and page size are parsed with the invariant culture. The sort, group and aggregate strings
 * go to DataSourceDescriptorSerializer, and the filter goes to FilterDescriptorParser. Binding
 * always reports success, so the action runs even when the filter could not be read.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Globalization;
    using System.Threading.Tasks;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.ModelBinding;

    /// <summary>
    /// Fills a <see cref="DataSourceRequest"/> from the posted form or the query string:
    /// page, pageSize, sort ("Name-asc~Age-desc"), group (likewise), aggregate ("Age-sum~Age-max")
    /// and filter (the expression <see cref="FilterDescriptorParser"/> reads).
    /// A filter that can't be read is a model error under "filter".
    /// </summary>
    public class DataSourceRequestModelBinder : IModelBinder
    {
        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            var request = new DataSourceRequest();
            var values = bindingContext.ValueProvider;

            // A missing or non-numeric page keeps the constructor's default of 1. A missing page
            // size keeps 0, which asks for every item.
            if (int.TryParse(Value(values, "page"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var page))
            {
                request.Page = page;
            }

            if (int.TryParse(Value(values, "pageSize"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var pageSize))
            {
                request.PageSize = pageSize;
            }

            request.Sorts = DataSourceDescriptorSerializer.Deserialize<SortDescriptor>(Value(values, "sort"));
            request.Groups = DataSourceDescriptorSerializer.Deserialize<GroupDescriptor>(Value(values, "group"));
            request.Aggregates = DataSourceDescriptorSerializer.Deserialize<AggregateDescriptor>(Value(values, "aggregate"));

            var filter = Value(values, "filter");
            if (!string.IsNullOrEmpty(filter))
            {
                try
                {
                    // The parsed filter is added as a single descriptor, which may itself be a
                    // composite.
                    request.Filters.Add(FilterDescriptorParser.Parse(filter));
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    bindingContext.ModelState.AddModelError("filter", e.Message);
                }
            }

            // The result is a success even after a filter error, so actions must check ModelState
            // to notice that error.
            bindingContext.Result = ModelBindingResult.Success(request);
            return Task.CompletedTask;
        }

        private static string Value(IValueProvider values, string key)
        {
            // FirstValue is null when the key is absent. The null then reaches the parsers below,
            // and the filter branch skips it.
            return values.GetValue(key).FirstValue;
        }
    }
}
