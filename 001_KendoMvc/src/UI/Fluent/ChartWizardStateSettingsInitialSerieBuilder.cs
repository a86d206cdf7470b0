/*
 * Fills one ChartWizardStateSettingsInitialSerie with series options; most methods assign one
 * property and return the builder. The expression overload of Field also fills Title and Format
 * from MVC model metadata and, failing that, from the field name. The Stack overloads split
 * between a string StackValue and the nested Stack settings object.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsInitialSerieBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateSettingsInitialSerie container;

        public ChartWizardStateSettingsInitialSerieBuilder(ChartWizardStateSettingsInitialSerie settings)
        {
            container = settings;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Data(params object[] value)
        {
            container.Data = value;
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> CategoryField(string value)
        {
            container.CategoryField = value;
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Order matters: Field is set first because both the metadata step and the title fallback
        /// depend on it. When IsPlainType is true, a non-bindable expression throws before anything
        /// changes.
        /// </summary>
        public ChartWizardStateSettingsInitialSerieBuilder<T> Field<TValue>(Expression<Func<T, TValue>> expression)
        {
            if (typeof(T).IsPlainType() && !expression.IsBindable())
            {
                throw new InvalidOperationException(Exceptions.MemberExpressionRequired);
            }

            container.Field = expression.MemberWithoutInstance();

            if (typeof(T).IsPlainType())
            {
                // Needs an IModelMetadataProvider from DI.Current; the throwaway
                // ViewDataDictionary with an empty ModelStateDictionary exists only so
                // ModelExpressionProvider can read metadata for the expression.
                var provider = DI.Current.Resolve<IModelMetadataProvider>();
                ModelMetadata metadata = new ModelExpressionProvider(provider).CreateModelExpression(new ViewDataDictionary<T>(provider, new ModelStateDictionary()), expression).Metadata;

                // Overwrites any Title and Format set before, possibly with null when the member
                // has no display name or format.
                container.Title = metadata.DisplayName;
                container.Format = metadata.DisplayFormatString;
            }

            // The fallback also applies when IsPlainType is false; the AsTitle result is used only
            // if it differs from the raw field, so Title stays empty when no different form is
            // produced.
            if (string.IsNullOrEmpty(container.Title))
            {
                var title = container.Field.AsTitle();

                if (title != container.Field)
                {
                    container.Title = title;
                }
            }

            return this;
        }

        /// <summary>
        /// Sets only Field; unlike the expression overload it leaves Title and Format untouched.
        /// </summary>
        public ChartWizardStateSettingsInitialSerieBuilder<T> Field(string value)
        {
            container.Field = value;
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Labels(Action<ChartWizardStateInitialSerieLabelsSettingsBuilder<T>> configurator)
        {
            configurator.Invoke(new ChartWizardStateInitialSerieLabelsSettingsBuilder<T>(container.Labels));
            return this;
        }

        /// <summary>
        /// Writes StackValue, which is separate from Stack.Enabled, so this does not enable the
        /// Stack object.
        /// </summary>
        public ChartWizardStateSettingsInitialSerieBuilder<T> Stack(string stack)
        {
            container.StackValue = stack;
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Stack()
        {
            return Stack(true);
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Stack(bool enabled)
        {
            container.Stack.Enabled = enabled;
            return this;
        }

        /// <summary>
        /// Enables stacking before running the configurator, so stacking is on even if the
        /// configurator sets nothing.
        /// </summary>
        public ChartWizardStateSettingsInitialSerieBuilder<T> Stack(Action<ChartWizardStateInitialSerieStackSettingsBuilder<T>> configurator)
        {
            container.Stack.Enabled = true;
            configurator.Invoke(new ChartWizardStateInitialSerieStackSettingsBuilder<T>(container.Stack));
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public ChartWizardStateSettingsInitialSerieBuilder<T> Type(ChartWizardSeriesType value)
        {
            container.Type = value;
            return this;
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
