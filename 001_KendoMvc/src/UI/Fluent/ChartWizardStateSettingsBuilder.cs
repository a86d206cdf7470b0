/*
 * Fluent setup of the state the chart wizard starts from. Scalar and array methods store values
 * directly on the held container. Nested methods each run a caller's delegate on a child builder
 * or factory that wraps one existing member of the container. Every method returns this, so calls
 * chain and later calls overwrite earlier ones for the same field. The Title and Stack overloads
 * come in pairs that reach different or shared targets, as noted below.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over the wizard state: the data, series, axes, title, area, legend and stack the
    /// wizard opens with.
    /// </summary>
    public class ChartWizardStateSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateSettings container;

        public ChartWizardStateSettingsBuilder(ChartWizardStateSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// With params, Data(a, b) stores a new two-element array, and Data() stores an empty one.
        /// An object[] passed as the only argument is stored as that same array, not copied, so
        /// later edits to it show through. Data(null) stores null.
        /// </summary>
        public ChartWizardStateSettingsBuilder<T> Data(params object[] value)
        {
            container.Data = value;
            return this;
        }

        /// <summary>
        /// Columns("x", "y") stores a two-element array. A string[] passed directly is kept by
        /// reference, so changing it afterwards changes the stored columns too.
        /// </summary>
        public ChartWizardStateSettingsBuilder<T> Columns(params string[] value)
        {
            container.Columns = value;
            return this;
        }

        /// <summary>
        /// The factory receives the container's InitialSeries member itself, so what it adds lands
        /// on the state.
        /// </summary>
        public ChartWizardStateSettingsBuilder<T> InitialSeries(Action<ChartWizardStateSettingsInitialSerieFactory<T>> configurator)
        {
            configurator(new ChartWizardStateSettingsInitialSerieFactory<T>(container.InitialSeries));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> Series(Action<ChartWizardStateSettingsSerieFactory<T>> configurator)
        {
            configurator(new ChartWizardStateSettingsSerieFactory<T>(container.Series));
            return this;
        }

        /// <summary>
        /// A plain title text; it replaces the title object when sent.
        /// </summary>
        public ChartWizardStateSettingsBuilder<T> Title(string value)
        {
            // TitleValue is a separate field from the Title object that the other overload edits,
            // so both can hold values at the same time.
            container.TitleValue = value;
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> Title(Action<ChartWizardStateTitleSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateTitleSettingsBuilder<T>(container.Title));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> Subtitle(Action<ChartWizardStateSubtitleSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateSubtitleSettingsBuilder<T>(container.Subtitle));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> Area(Action<ChartWizardStateAreaSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateAreaSettingsBuilder<T>(container.Area));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> CategoryAxis(Action<ChartWizardStateSettingsCategoryAxiFactory<T>> configurator)
        {
            configurator(new ChartWizardStateSettingsCategoryAxiFactory<T>(container.CategoryAxis));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> ValueAxis(Action<ChartWizardStateSettingsValueAxiFactory<T>> configurator)
        {
            configurator(new ChartWizardStateSettingsValueAxiFactory<T>(container.ValueAxis));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> Legend(Action<ChartWizardStateLegendSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateLegendSettingsBuilder<T>(container.Legend));
            return this;
        }

        /// <summary>
        /// Stacks the series; with no stack type the stack is sent as true.
        /// </summary>
        public ChartWizardStateSettingsBuilder<T> Stack(bool value)
        {
            // Sets Enabled on the same Stack object the delegate overload edits. Stack(true)
            // followed by Stack(s => ...) therefore keeps Enabled unless the delegate changes it.
            container.Stack.Enabled = value;
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> Stack(Action<ChartWizardStateStackSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateStackSettingsBuilder<T>(container.Stack));
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> CategoryField(string value)
        {
            container.CategoryField = value;
            return this;
        }

        public ChartWizardStateSettingsBuilder<T> ValueField(string value)
        {
            container.ValueField = value;
            return this;
        }

        /// <summary>
        /// Stored as given; nothing here checks that the series type fits the category or value
        /// fields.
        /// </summary>
        public ChartWizardStateSettingsBuilder<T> SeriesType(ChartWizardSeriesType value)
        {
            container.SeriesType = value;
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface member; the inner GetType() binds to object.GetType, so the call
        /// doesn't recurse.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
