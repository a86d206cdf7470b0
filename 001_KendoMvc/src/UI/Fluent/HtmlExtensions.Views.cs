using System.Linq.Expressions;
using System.Text.Encodings.Web;
using System.Text.Json;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the Kendo UI MultiSelect PrefixOptionsIconSettings.
    /// </summary>
    public class MultiSelectPrefixOptionsIconSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectPrefixOptionsIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="container">The Kendo UI MultiSelect PrefixOptionsIconSettings container.</param>
        public MultiSelectPrefixOptionsIconSettingsBuilder(MultiSelectPrefixOptionsIconSettings container)
        {
            // The container is stored as given, with no null check. A null container is accepted
            // here and only fails, with a NullReferenceException, on the first Name or Variant
            // call.
            Container = container;
        }

        /// <summary>
        /// Gets the Kendo UI PrefixOptionsIconSettings container.
        /// </summary>
        protected MultiSelectPrefixOptionsIconSettings Container
        {
            get;
            // The private setter means only the constructor assigns the container. Every call on
            // this builder therefore edits the one settings instance it was created with.
            private set;
        }

        /// <summary>
        /// Sets the icon name that will be rendered. The Name property corresponds to the name of the icon that you want to use.
        /// </summary>
        /// <param name="value">The value.</param>
        public MultiSelectPrefixOptionsIconSettingsBuilder Name(string value)
        {
            // Writes straight into the caller's settings object, so the owning widget sees the
            // change with no separate build step. Repeated calls overwrite, so the last one wins.
            // The value is stored as given, including null or empty.
            Container.Name = value;
            // Returning the same builder is what lets Name and Variant be chained in either order.
            return this;
        }

        /// <summary>
        /// Sets the icon Variant(s).
        /// </summary>
        /// <param name="value">The value.</param>
        public MultiSelectPrefixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            // Replaces any variant set earlier rather than combining with it. The stored value is
            // whatever IconVariant the caller passes.
            Container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Represents the fluent API for configuring the Kendo UI MultiSelect SuffixOptionsIconSettings.
    /// </summary>
    public class MultiSelectSuffixOptionsIconSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectSuffixOptionsIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="container">The Kendo UI MultiSelect SuffixOptionsIconSettings container.</param>
        public MultiSelectSuffixOptionsIconSettingsBuilder(MultiSelectSuffixOptionsIconSettings container)
        {
            // As with the prefix builder, the container is not null-checked. It is the same object
            // the suffix icon is rendered from, so edits made here are shared with its owner.
            Container = container;
        }

        /// <summary>
        /// Gets the Kendo UI SuffixOptionsIconSettings container.
        /// </summary>
        protected MultiSelectSuffixOptionsIconSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon name that will be rendered. The Name property corresponds to the name of the icon that you want to use.
        /// </summary>
        /// <param name="value">The value.</param>
        public MultiSelectSuffixOptionsIconSettingsBuilder Name(string value)
        {
            // Overwrites any earlier name. Null or empty is stored unchanged.
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the icon Variant(s).
        /// </summary>
        /// <param name="value">The value.</param>
        public MultiSelectSuffixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            // Later calls replace the earlier variant, and no merge is done.
            Container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Represents the fluent API for configuring the Kendo UI NumericTextBox PrefixOptionsIconSettings.
    /// </summary>
    public class NumericTextBoxPrefixOptionsIconSettingsBuilder<T> where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxPrefixOptionsIconSettingsBuilder{T}"/> class.
        /// </summary>
        /// <param name="container">The Kendo UI PrefixOptionsIconSettings container.</param>
        public NumericTextBoxPrefixOptionsIconSettingsBuilder(NumericTextBoxPrefixOptionsIconSettings<T> container)
        {
            // The constructor does not check for null. T is fixed by the owning NumericTextBox, so
            // the builder and its container must share the same numeric type.
            Container = container;
        }

        /// <summary>
        /// Gets the Kendo UI PrefixOptionsIconSettings container.
        /// </summary>
        protected NumericTextBoxPrefixOptionsIconSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon name that will be rendered. The Name property corresponds to the name of the icon that you want to use.
        /// </summary>
        /// <param name="value">The value.</param>
        public NumericTextBoxPrefixOptionsIconSettingsBuilder<T> Name(string value)
        {
            // Sets the prefix icon name directly on the shared container. The last call wins, and
            // the value is not validated.
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the icon Variant(s).
        /// </summary>
        /// <param name="value">The value.</param>
        public NumericTextBoxPrefixOptionsIconSettingsBuilder<T> Variant(IconVariant value)
        {
            // Replaces the prefix icon variant. It returns this so the call can chain with Name.
            Container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Represents the fluent API for configuring the Kendo UI NumericTextBox SuffixOptionsIconSettings.
    /// </summary>
    public class NumericTextBoxSuffixOptionsIconSettingsBuilder<T> where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxSuffixOptionsIconSettingsBuilder{T}"/> class.
        /// </summary>
        /// <param name="container">The Kendo UI SuffixOptionsIconSettings container.</param>
        public NumericTextBoxSuffixOptionsIconSettingsBuilder(NumericTextBoxSuffixOptionsIconSettings<T> container)
        {
            // The container is stored unchecked. T must match the NumericTextBox's value type,
            // because the container type carries the same parameter.
            Container = container;
        }

        /// <summary>
        /// Gets the Kendo UI SuffixOptionsIconSettings container.
        /// </summary>
        protected NumericTextBoxSuffixOptionsIconSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon name that will be rendered. The Name property corresponds to the name of the icon that you want to use.
        /// </summary>
        /// <param name="value">The value.</param>
        public NumericTextBoxSuffixOptionsIconSettingsBuilder<T> Name(string value)
        {
            // Sets the suffix icon name directly on the container. A repeated call overwrites the
            // earlier one.
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the icon Variant(s).
        /// </summary>
        /// <param name="value">The value.</param>
        public NumericTextBoxSuffixOptionsIconSettingsBuilder<T> Variant(IconVariant value)
        {
            // The last variant set is the one kept. Returning this keeps the fluent chain on the
            // suffix builder.
            Container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Represents the fluent API for configuring the Kendo UI PivotGrid remote data source.
    /// </summary>
    /// <typeparam name="TModel">The type of the model.</typeparam>
    public class PivotAjaxDataSourceV2Builder<TModel> : PivotAjaxDataSourceBuilderBase<TModel, PivotAjaxDataSourceV2Builder<TModel>> where TModel : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotAjaxDataSourceV2Builder{TModel}"/> class.
        /// </summary>
        /// <param name="dataSource">The PivotGrid data source.</param>
        /// <param name="viewContext">The ViewContext instance that holds information about the current view.</param>
        /// <param name="urlGenerator">The IUrlGenerator instance that is used to convert content URLs into browser-aware URLs.</param>
        public PivotAjaxDataSourceV2Builder(PivotDataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator) : base(dataSource, viewContext, urlGenerator)
        {
        }
    }
}
