namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Extensions;
    using Html;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Defines the fluent factory methods for working with UI widgets
    /// </summary>
    public class WidgetFactory : IHideObjectMembers
    {
        private readonly IKendoOptions kendoOptions;

        /// <summary>
        /// Set only in the constructor and used only by ActivateKendoScripts.
        /// </summary>
        private ILicensingInitializer LicensingScriptInitializer { get; set; }

        /// <summary>
        /// Services are resolved once per factory from the current container, so replacing a
        /// registration afterwards does not affect this instance.
        /// </summary>
        public WidgetFactory(IHtmlHelper htmlHelper)
        {
            HtmlHelper = htmlHelper;
            Initializer = DI.Current.Resolve<IJavaScriptInitializer>();
            UrlGenerator = DI.Current.Resolve<IUrlGenerator>();
            kendoOptions = DI.Current.Resolve<IKendoOptions>();
            // The licensing initializer is created directly rather than resolved, unlike the
            // services above.
            LicensingScriptInitializer = new LicensingScriptInitializer();

            // System.ComponentModel.LicenseManager.Validate throws LicenseException when no valid
            // license is granted for the type. Using GetType() checks the runtime type, so a
            // derived factory is validated as itself.
            LicenseManager.Validate(GetType());
        }

        /// <summary>
        /// Gets or sets the current javascript initializer
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IJavaScriptInitializer Initializer { get; private set; }

        /// <summary>
        /// Gets a builder which can be used to configure the PivotConfigurator.
        /// </summary>
        /// <returns> The builder that can be used to configure the PivotConfigurator.</returns>
        public virtual PivotConfiguratorV2Builder PivotConfiguratorV2()
        {
            // This factory method does not raise WidgetCreated.
            return new PivotConfiguratorV2Builder(new PivotConfiguratorV2(ViewContext, Initializer, UrlGenerator));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="T:Kendo.Mvc.UI.PivotGrid" /> component,
        /// with <see cref="T:System.Object" /> as the data source type
        /// </summary>
        /// <returns> The builder that can be used to configure PivotGrid</returns>
        public virtual PivotGridV2Builder<object> PivotGridV2()
        {
            return new PivotGridV2Builder<object>(new PivotGridV2<object>(ViewContext, Initializer, UrlGenerator));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="T:Kendo.Mvc.UI.PivotGrid" /> component
        /// </summary>
        /// <returns> The builder that can be used to configure PivotGrid</returns>
        public virtual PivotGridV2Builder<T> PivotGridV2<T>() where T : class
        {
            return new PivotGridV2Builder<T>(new PivotGridV2<T>(ViewContext, Initializer, UrlGenerator));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the menu.
        /// </summary>
        /// <returns> The builder that can be used to configure the menu.</returns>
        public virtual MenuBuilder Menu()
        {
            // The navigation-item authorization service is resolved on every call rather than
            // cached in the constructor.
            var menu = new Menu(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<INavigationItemAuthorization>());
            // WidgetCreated is raised synchronously with the bare widget, after construction and
            // before the builder wraps it. Handlers see only the constructor defaults, never the
            // builder configuration that follows.
            WidgetCreated?.Invoke(menu);

            return new MenuBuilder(menu);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="TreeList{T}" /> widget with the specified model
        /// type.
        /// </summary>
        /// <typeparam name="T">The type of the model</typeparam>
        /// <param name="dataSource">The data source.</param>
        /// <returns>The builder that can be used to configure the TreeList.</returns>
        public virtual TreeListBuilder<T> TreeList<T>(IEnumerable<T> dataSource) where T : class
        {
            // The event fires inside TreeList<T>() before the data is assigned, so handlers see
            // the widget without this data source.
            var builder = TreeList<T>();

            builder.Component.DataSource.Data = dataSource;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the grid with the specified model type.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <returns>The builder which can be used to configure the grid.</returns>
        public virtual GridBuilder<T> Grid<T>() where T : class
        {
            var grid = new Grid<T>(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<IGridHtmlBuilderFactory>());
            WidgetCreated?.Invoke(grid);

            return new GridBuilder<T>(grid);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the grid with the specified model type.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <param name="dataSource">The data source.</param>
        /// <returns>The builder which can be used to configure the grid.</returns>
        public virtual GridBuilder<T> Grid<T>(IEnumerable<T> dataSource) where T : class
        {
            // WidgetCreated has already fired inside Grid<T>() by now, so handlers do not see the
            // data assigned on the next line.
            var builder = Grid<T>();

            builder.Component.DataSource.Data = dataSource;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the grid.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <returns>A builder which can be used to configure the grid.</returns>
        public virtual GridBuilder<DataRowView> Grid(DataTable dataSource)
        {
            // Rows are exposed as DataRowView, which is why the builder is typed on it.
            var builder = Grid<DataRowView>();

            builder.Component.DataSource.Data = dataSource.WrapAsEnumerable();

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the grid.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <returns>A builder which can be used to configure the grid.</returns>
        public virtual GridBuilder<DataRowView> Grid(DataView dataSource)
        {
            var builder = Grid<DataRowView>();

            // Enumerates the view itself, so the DataView's own RowFilter, Sort and row state
            // filter are carried over.
            builder.Component.DataSource.Data = dataSource.Cast<DataRowView>();

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the grid.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <param name="dataSourceViewDataKey">The key that is used to lookup the data source in the ViewDataDictionary.</param>
        /// <returns>A builder which can be used to configure the grid.</returns>
        public virtual GridBuilder<T> Grid<T>(string dataSourceViewDataKey) where T : class
        {
            var builder = Grid<T>();

            // Eval resolves the key against ViewData, including dotted paths. A missing key or a
            // value of another type gives null data through the "as" cast, not an exception.
            builder.Component.DataSource.Data = ViewContext.ViewData.Eval(dataSourceViewDataKey) as IEnumerable<T>;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the DataSource widget.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <returns>The builder that can be used to configure the DataSource widget.</returns>
        public virtual DataSourceWidgetBuilder<T> DataSource<T>() where T : class
        {
            // No WidgetCreated event is raised for the DataSource widget.
            return new DataSourceWidgetBuilder<T>(new DataSourceWidget<T>(ViewContext, Initializer, UrlGenerator));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ListView widget.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <returns>The builder which can be used to configure the ListView widget.</returns>
        public virtual ListViewBuilder<T> ListView<T>() where T : class
        {
            var listView = new ListView<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(listView);

            return new ListViewBuilder<T>(listView);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ListView widget.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <param name="dataSource">The data source.</param>
        /// <returns>The builder which can be used to configure the ListView widget.</returns>
        public virtual ListViewBuilder<T> ListView<T>(IEnumerable<T> dataSource) where T : class
        {
            var builder = ListView<T>();

            builder.Component.DataSource.Data = dataSource;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ListView widget.
        /// </summary>
        /// <typeparam name="T">The type of the model.</typeparam>
        /// <param name="dataSourceViewDataKey">The key that is used to lookup the data source in the ViewDataDictionary.</param>
        /// <returns>The builder which can be used to configure the ListView widget.</returns>
        public virtual ListViewBuilder<T> ListView<T>(string dataSourceViewDataKey) where T : class
        {
            var builder = ListView<T>();

            // A missing key or a value that is not IEnumerable<T> leaves the data null.
            builder.Component.DataSource.Data = ViewContext.ViewData.Eval(dataSourceViewDataKey) as IEnumerable<T>;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Splitter.
        /// </summary>
        /// <returns>The builder that can be used to configure the Splitter.</returns>
        public virtual SplitterBuilder Splitter()
        {
            // Built without the URL generator, and WidgetCreated is not raised.
            return new SplitterBuilder(new Splitter(ViewContext, Initializer));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the TabStrip.
        /// </summary>
        /// <returns>The builder that can be used to configure the TabStrip.</returns>
        public virtual TabStripBuilder TabStrip()
        {
            var tabStrip = new TabStrip(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<INavigationItemAuthorization>());
            WidgetCreated?.Invoke(tabStrip);

            return new TabStripBuilder(tabStrip);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the DateTimePicker.
        /// </summary>
        /// <returns>The builder that can be used to configure the DateTimePicker.</returns>
        public virtual DateTimePickerBuilder DateTimePicker()
        {
            var calendar = new DateTimePicker(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(calendar);

            return new DateTimePickerBuilder(calendar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the DatePicker.
        /// </summary>
        /// <returns>The builder that can be used to configure the DatePicker.</returns>
        public virtual DatePickerBuilder DatePicker()
        {
            var calendar = new DatePicker(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(calendar);

            return new DatePickerBuilder(calendar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the TimePicker.
        /// </summary>
        /// <returns>The builder that can be used to configure the TimePicker.</returns>
        public virtual TimePickerBuilder TimePicker()
        {
            var calendar = new TimePicker(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(calendar);

            return new TimePickerBuilder(calendar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the barcode generator.
        /// </summary>
        /// <returns>The builder that can be used to configure the barcode generator.</returns>
        public virtual BarcodeBuilder Barcode()
        {
            var barcode = new Barcode(ViewContext, Initializer);
            WidgetCreated?.Invoke(barcode);

            return new BarcodeBuilder(barcode);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the sortable.
        /// </summary>
        /// <returns>The builder that can be used to configure the sortable.</returns>
        public virtual SortableBuilder Sortable()
        {
            var sortable = new Sortable(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(sortable);

            return new SortableBuilder(sortable);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the tooltip.
        /// </summary>
        /// <returns>The builder that can be used to configure the tooltip.</returns>
        public virtual TooltipBuilder Tooltip()
        {
            var tooltip = new Tooltip(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(tooltip);

            return new TooltipBuilder(tooltip);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the color palette.
        /// </summary>
        /// <returns>The builder that can be used to configure the color palette.</returns>
        public virtual ColorPaletteBuilder ColorPalette()
        {
            var colorPalette = new ColorPalette(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(colorPalette);

            return new ColorPaletteBuilder(colorPalette);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Calendar.
        /// </summary>
        /// <returns>The builder that can be used to configure the calendar.</returns>
        public virtual CalendarBuilder Calendar()
        {
            var calendar = new Calendar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(calendar);

            return new CalendarBuilder(calendar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the PanelBar.
        /// </summary>
        /// <returns>The builder that can be used to configure the PanelBar.</returns>
        public virtual PanelBarBuilder PanelBar()
        {
            var panelbar = new PanelBar(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<INavigationItemAuthorization>());
            WidgetCreated?.Invoke(panelbar);

            return new PanelBarBuilder(panelbar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the RecurrenceEditor.
        /// </summary>
        /// <returns>The builder that can be used to configure the RecurrenceEditor.</returns>
        public virtual RecurrenceEditorBuilder RecurrenceEditor()
        {
            // WidgetCreated is not raised here.
            return new RecurrenceEditorBuilder(new RecurrenceEditor(ViewContext, Initializer, ViewData));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the TimezoneEditor.
        /// </summary>
        /// <returns>The builder that can be used to configure the TimezoneEditor.</returns>
        public virtual TimezoneEditorBuilder TimezoneEditor()
        {
            // WidgetCreated is not raised here.
            return new TimezoneEditorBuilder(new TimezoneEditor(ViewContext, Initializer, ViewData));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the scheduler.
        /// </summary>
        /// <typeparam name="T">The event type of the scheduler.</typeparam>
        /// <returns>The builder that can be used to configure the scheduler.</returns>
        public virtual SchedulerBuilder<T> Scheduler<T>() where T : class, ISchedulerEvent
        {
            var scheduler = new Scheduler<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(scheduler);

            return new SchedulerBuilder<T>(scheduler);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the PivotGrid component,
        /// with <see cref="object"/> as the data source type
        /// </summary>
        /// <returns>The builder that can be used to configure PivotGrid</returns>
        public virtual PivotGridBuilder<object> PivotGrid()
        {
            // Equivalent to PivotGrid<object>(), including the WidgetCreated event.
            return PivotGrid<object>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the PivotGrid component
        /// </summary>
        /// <returns>The builder that can be used to configure PivotGrid</returns>
        public virtual PivotGridBuilder<T> PivotGrid<T>() where T : class
        {
            var pivotGrid = new PivotGrid<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(pivotGrid);

            return new PivotGridBuilder<T>(pivotGrid);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the PivotConfigurator
        /// </summary>
        /// <returns>The builder that can be used to configure PivotConfigurator</returns>
        public virtual PivotConfiguratorBuilder PivotConfigurator()
        {
            // WidgetCreated is not raised here.
            return new PivotConfiguratorBuilder(new PivotConfigurator(ViewContext, Initializer, UrlGenerator));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the NumericTextBox of type <see cref="double"/>
        /// </summary>
        /// <returns>The builder that can be used to configure NumericTextBox.</returns>
        public virtual NumericTextBoxBuilder<double> NumericTextBox()
        {
            // The parameterless form is the double-typed box.
            return NumericTextBox<double>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the NumericTextBox with the specified type.
        /// </summary>
        /// <typeparam name="T">A value type</typeparam>
        /// <returns>The builder that can be used to configure NumericTextBox.</returns>
        public virtual NumericTextBoxBuilder<T> NumericTextBox<T>() where T : struct
        {
            var numericTextBox = new NumericTextBox<T>(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(numericTextBox);

            return new NumericTextBoxBuilder<T>(numericTextBox);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the CurrencyTextBox
        /// </summary>
        /// <returns>The builder that can be used to configure CurrencyTextBox</returns>
        public virtual NumericTextBoxBuilder<decimal> CurrencyTextBox()
        {
            // Starts from a decimal-typed box with the "c" format. Any later Format call on the
            // returned builder comes after this one.
            return NumericTextBox<decimal>().Format("c");
        }

        /// <summary>
        /// Gets a builder which can be used to configure the PercentTextBox
        /// </summary>
        /// <returns>The builder that can be used to configure PercentTextBox</returns>
        public virtual NumericTextBoxBuilder<double> PercentTextBox()
        {
            // Double-typed box with the "p" format applied before the caller's configuration.
            return NumericTextBox().Format("p");
        }

        /// <summary>
        /// Gets a builder which can be used to configure the IntegerTextBox
        /// </summary>
        /// <returns>The builder that can be used to configure IntegerTextBox</returns>
        public virtual NumericTextBoxBuilder<int> IntegerTextBox()
        {
            // Int-typed box with the "n0" format and zero decimals set together, so display and
            // editing both use whole numbers.
            return NumericTextBox<int>().Format("n0").Decimals(0);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the MaskedTextBox.
        /// </summary>
        /// <returns>The builder that can be used to configure the MaskedTextBox.</returns>
        public virtual MaskedTextBoxBuilder MaskedTextBox()
        {
            var maskedTextBox = new MaskedTextBox(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(maskedTextBox);

            return new MaskedTextBoxBuilder(maskedTextBox);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the MediaPlayer.
        /// </summary>
        /// <returns>The builder that can be used to configure the MediaPlayer.</returns>
        public virtual MediaPlayerBuilder MediaPlayer()
        {
            var mediaPlayer = new MediaPlayer(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(mediaPlayer);

            return new MediaPlayerBuilder(mediaPlayer);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the TextBox.
        /// </summary>
        /// <returns>The builder that can be used to configure the TextBox.</returns>
        public virtual TextBoxBuilder<string> TextBox()
        {
            // The parameterless form is a string-typed TextBox.
            return TextBox<string>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the OTPInput.
        /// </summary>
        /// <returns>The builder that can be used to configure the OTPInput.</returns>
        public virtual OTPInputBuilder OTPInput()
        {
            var otpInput = new OTPInput(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(otpInput);

            return new OTPInputBuilder(otpInput);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the window.
        /// </summary>
        /// <returns>The builder that can be used to configure the window.</returns>
        public virtual WindowBuilder Window()
        {
            // The Window constructor takes the URL generator before the initializer, unlike most
            // widgets here.
            var window = new Window(ViewContext, UrlGenerator, Initializer);
            WidgetCreated?.Invoke(window);

            return new WindowBuilder(window);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the LinearGauge.
        /// </summary>
        /// <returns>The builder that can be used to configure the LinearGauge.</returns>
        public virtual LinearGaugeBuilder LinearGauge()
        {
            var gauge = new LinearGauge(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(gauge);

            return new LinearGaugeBuilder(gauge);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the RadialGauge.
        /// </summary>
        /// <returns>The builder that can be used to configure the RadialGauge.</returns>
        public virtual RadialGaugeBuilder RadialGauge()
        {
            var gauge = new RadialGauge(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(gauge);

            return new RadialGaugeBuilder(gauge);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the DropDownList.
        /// </summary>
        /// <returns>The builder that can be used to configure the DropDownList.</returns>
        public virtual DropDownListBuilder DropDownList()
        {
            var dropDown = new DropDownList(ViewContext, Initializer, ViewData, UrlGenerator);
            WidgetCreated?.Invoke(dropDown);

            return new DropDownListBuilder(dropDown);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the DropDownTree.
        /// </summary>
        /// <returns>The builder that can be used to configure the DropDownTree.</returns>
        public virtual DropDownTreeBuilder DropDownTree()
        {
            var dropDownTree = new DropDownTree(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<INavigationItemAuthorization>());
            WidgetCreated?.Invoke(dropDownTree);

            return new DropDownTreeBuilder(dropDownTree);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ComboBox.
        /// </summary>
        /// <returns>The builder that can be used to configure the ComboBox.</returns>
        public virtual ComboBoxBuilder ComboBox()
        {
            var comboBox = new ComboBox(ViewContext, Initializer, ViewData, UrlGenerator);
            WidgetCreated?.Invoke(comboBox);

            return new ComboBoxBuilder(comboBox);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the MultiColumnComboBox.
        /// </summary>
        /// <returns>The builder that can be used to configure the MultiColumnComboBox.</returns>
        public virtual MultiColumnComboBoxBuilder MultiColumnComboBox()
        {
            var comboBox = new MultiColumnComboBox(ViewContext, Initializer, ViewData, UrlGenerator);
            WidgetCreated?.Invoke(comboBox);

            return new MultiColumnComboBoxBuilder(comboBox);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the AutoComplete.
        /// </summary>
        /// <returns>The builder that can be used to configure the AutoComplete.</returns>
        public virtual AutoCompleteBuilder AutoComplete()
        {
            var autoComplete = new AutoComplete(ViewContext, Initializer, ViewData, UrlGenerator);
            WidgetCreated?.Invoke(autoComplete);

            return new AutoCompleteBuilder(autoComplete);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the MultiViewCalendar.
        /// </summary>
        /// <returns>The builder that can be used to configure the MultiViewCalendar.</returns>
        public virtual MultiViewCalendarBuilder MultiViewCalendar()
        {
            var multiViewCalendar = new MultiViewCalendar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(multiViewCalendar);

            return new MultiViewCalendarBuilder(multiViewCalendar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the MultiSelect.
        /// </summary>
        /// <returns>The builder that can be used to configure the MultiSelect.</returns>
        public virtual MultiSelectBuilder MultiSelect()
        {
            // The trailing empty string is passed to the MultiSelect constructor as it stands.
            var multiSelect = new MultiSelect(ViewContext, Initializer, ViewData, UrlGenerator, "");
            WidgetCreated?.Invoke(multiSelect);

            return new MultiSelectBuilder(multiSelect);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Slider.
        /// </summary>
        /// <typeparam name="T">The type of the slider values.</typeparam>
        /// <returns>The builder that can be used to configure the Slider.</returns>
        public virtual SliderBuilder<T> Slider<T>() where T : struct, IComparable
        {
            var slider = new Slider<T>(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(slider);

            return new SliderBuilder<T>(slider);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Slider.
        /// </summary>
        /// <returns>The builder that can be used to configure the Slider.</returns>
        public virtual SliderBuilder<double> Slider()
        {
            // Defaults the value type to double.
            return Slider<double>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the RangeSlider.
        /// </summary>
        /// <typeparam name="T">The type of the slider values.</typeparam>
        /// <returns>The builder that can be used to configure the Slider.</returns>
        public virtual RangeSliderBuilder<T> RangeSlider<T>() where T : struct, IComparable
        {
            var slider = new RangeSlider<T>(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(slider);

            return new RangeSliderBuilder<T>(slider);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the RangeSlider.
        /// </summary>
        /// <returns>The builder that can be used to configure the Slider.</returns>
        public virtual RangeSliderBuilder<double> RangeSlider()
        {
            // Defaults the value type to double.
            return RangeSlider<double>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ProgressBar.
        /// </summary>
        /// <returns>The builder that can be used to configure the ProgressBar.</returns>
        public virtual ProgressBarBuilder ProgressBar()
        {
            var progressBar = new ProgressBar(ViewContext, Initializer);
            WidgetCreated?.Invoke(progressBar);

            return new ProgressBarBuilder(progressBar);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Upload.
        /// </summary>
        /// <returns>The builder that can be used to configure the Upload.</returns>
        public virtual UploadBuilder Upload()
        {
            var upload = new Upload(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(upload);

            return new UploadBuilder(upload);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Button.
        /// </summary>
        /// <returns>The builder that can be used to configure the Button.</returns>
        public virtual ButtonBuilder Button()
        {
            // Reads the view context straight from HtmlHelper, which gives the same value as the
            // ViewContext property.
            var button = new Button(HtmlHelper.ViewContext, Initializer);
            WidgetCreated?.Invoke(button);

            return new ButtonBuilder(button);
        }

        public virtual SpeechToTextButtonBuilder SpeechToTextButton()
        {
            var speechToTextButton = new SpeechToTextButton(HtmlHelper.ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(speechToTextButton);

            return new SpeechToTextButtonBuilder(speechToTextButton);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ButtonGroup.
        /// </summary>
        /// <returns>The builder that can be used to configure the ButtonGroup.</returns>
        public virtual ButtonGroupBuilder ButtonGroup()
        {
            var buttonGroup = new ButtonGroup(ViewContext, Initializer);
            WidgetCreated?.Invoke(buttonGroup);

            return new ButtonGroupBuilder(buttonGroup);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Notification.
        /// </summary>
        /// <returns>The builder that can be used to configure the Notification.</returns>
        public virtual NotificationBuilder Notification()
        {
            var notification = new Notification(ViewContext, Initializer);
            WidgetCreated?.Invoke(notification);

            return new NotificationBuilder(notification);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual ChartBuilder<T> Chart<T>() where T : class
        {
            var chart = new Chart<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chart);

            return new ChartBuilder<T>(chart);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <param name="data">The data source.</param>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual ChartBuilder<T> Chart<T>(IEnumerable<T> data) where T : class
        {
            var builder = Chart<T>();

            builder.Component.Data = data;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <param name="dataViewDataKey">The key of the data source.</param>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual ChartBuilder<T> Chart<T>(string dataViewDataKey) where T : class
        {
            var builder = Chart<T>();

            // The chart data becomes null when the key is missing or the value is not
            // IEnumerable<T>.
            builder.Component.Data = ViewContext.ViewData.Eval(dataViewDataKey) as IEnumerable<T>;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual ChartBuilder<object> Chart()
        {
            // Defaults the data type to object.
            return Chart<object>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual StockChartBuilder<T> StockChart<T>() where T : class
        {
            var chart = new StockChart<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chart);

            return new StockChartBuilder<T>(chart);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <param name="data">The data source.</param>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual StockChartBuilder<T> StockChart<T>(IEnumerable<T> data) where T : class
        {
            var builder = StockChart<T>();

            builder.Component.Data = data;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <param name="dataViewDataKey">The key of the data source.</param>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual StockChartBuilder<T> StockChart<T>(string dataViewDataKey) where T : class
        {
            var builder = StockChart<T>();

            // A missing key or a mismatched type leaves the data null.
            builder.Component.Data = ViewContext.ViewData.Eval(dataViewDataKey) as IEnumerable<T>;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the chart.
        /// </summary>
        /// <returns>The builder that can be used to configure the chart.</returns>
        public virtual StockChartBuilder<object> StockChart()
        {
            // Defaults the data type to object.
            return StockChart<object>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the sparkline.
        /// </summary>
        /// <returns>The builder that can be used to configure the sparkline.</returns>
        public virtual SparklineBuilder<T> Sparkline<T>() where T : class
        {
            var sparkline = new Sparkline<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(sparkline);

            return new SparklineBuilder<T>(sparkline);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the sparkline.
        /// </summary>
        /// <param name="data">The data source.</param>
        /// <returns>The builder that can be used to configure the sparkline.</returns>
        public virtual SparklineBuilder<T> Sparkline<T>(IEnumerable<T> data) where T : class
        {
            var builder = Sparkline<T>();

            builder.Component.Data = data;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the sparkline.
        /// </summary>
        /// <param name="dataViewDataKey">The key of the data source.</param>
        /// <returns>The builder that can be used to configure the sparkline.</returns>
        public virtual SparklineBuilder<T> Sparkline<T>(string dataViewDataKey) where T : class
        {
            var builder = Sparkline<T>();

            // A missing key or a mismatched type leaves the data null.
            builder.Component.Data = ViewContext.ViewData.Eval(dataViewDataKey) as IEnumerable<T>;

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the sparkline.
        /// </summary>
        /// <returns>The builder that can be used to configure the sparkline.</returns>
        public virtual SparklineBuilder<object> Sparkline()
        {
            // Defaults the data type to object.
            return Sparkline<object>();
        }

        /// <summary>
        /// Gets a builder which can be used to configure the qrcode.
        /// </summary>
        /// <returns>The builder that can be used to configure the qrcode.</returns>
        public virtual QRCodeBuilder QRCode()
        {
            var qrcode = new QRCode(ViewContext, Initializer);
            WidgetCreated?.Invoke(qrcode);

            return new QRCodeBuilder(qrcode);
        }

        /// <summary>
        /// Returns a {string} containing the json serialized culture global settings including an option to wrap it in a script block which is by default.
        /// </summary>
        /// <param name="renderScriptTags">Indicates whether the result should be wrapped in a script block.</param>
        /// <returns>A {string} containing the json serialized culture global settings.</returns>
        public virtual IHtmlContent Culture(bool renderScriptTags = true)
        {
            // A null name is passed on to CultureGenerator.Generate.
            return Culture(null, renderScriptTags);
        }

        /// <summary>
        /// Returns a {string} containing the json serialized culture global settings including an option to wrap it in a script block which is by default.
        /// </summary>
        /// <param name="name">The name of the parameterless culture to use.</param>
        /// <param name="renderScriptTags">Indicates whether the result should be wrapped in a script block.</param>
        /// <returns>A {string} containing the json serialized culture global settings.</returns>
        public virtual IHtmlContent Culture(string name, bool renderScriptTags = true)
        {
            var scriptBuilder = new StringBuilder();

            // Without tags the output is bare script for embedding in an existing script block.
            // Opening and closing tags share the same flag, so they always appear as a pair.
            if (renderScriptTags)
            {
                scriptBuilder.Append("<script>");
            }

            scriptBuilder.Append(CultureGenerator.Generate(name));

            if (renderScriptTags)
            {
                scriptBuilder.Append("</script>");
            }

            return new HtmlString(scriptBuilder.ToString());
        }

        /// <summary>
        /// Returns a {string} containing the scripts that were deferred from rendering with an option to wrap it in a script block which is by default.
        /// </summary>
        /// <param name="renderScriptTags">Indicates whether the result should be wrapped in a script block.</param>
        /// <param name="renderAsModule">Indicates whether the script should be rendered as module.</param>
        /// <returns>A {string} containing the scripts that were deferred from rendering.</returns>
        public virtual IHtmlContent DeferredScripts(bool renderScriptTags = true, bool renderAsModule = false)
        {
            // Returns every deferred script of this request in insertion order. If nothing was
            // deferred it returns an empty string rather than an empty script block.
            IDictionary<object, object> items = ViewContext.HttpContext.Items;
            if (items.ContainsKey(ViewContextExtensions.DeferredScriptsKey))
            {
                // The stored dictionary must hold only string values. Cast<string> throws on
                // anything else when the sequence is enumerated.
                OrderedDictionary scripts = (OrderedDictionary)items[ViewContextExtensions.DeferredScriptsKey];
                return DeferredScripts(scripts.Values.Cast<string>(), renderScriptTags, renderAsModule);
            }

            return HtmlString.Empty;
        }

        /// <summary>
        /// Returns a {string} containing a script and link tags pointing to the script and style files of the deferred widgets
        /// </summary>
        /// <param name="renderAsModule">Indicates whether the script should be rendered as module.</param>
        /// <returns>A {string} containing the script and link tags</returns>
        public IHtmlContent DeferredScriptFile(bool renderAsModule)
        {
            // A fresh guid on every call gives each page render its own cache entries. Two calls
            // in one request therefore produce separate keys and URLs.
            var guid = Guid.NewGuid();

            // Only when DeferToScriptFiles is on are the queued widgets and styles written out
            // here. When it is off, only fragments already in the deferred dictionaries are
            // cached.
            if (kendoOptions.DeferToScriptFiles)
            {
                SerializeDeferredWidgets();
                GetDeferredStyles();
            }

            // Both outputs may be empty strings, in which case the result is just a newline. An
            // empty nonce means no nonce attribute is written.
            ComposeDeferredScriptAndStyle(string.Empty, renderAsModule, guid, out string scriptResult, out string styleResult);
            return new HtmlString(scriptResult + Environment.NewLine + styleResult);
        }

        /// <summary>
        /// Returns a {string} containing a script and link tags pointing to the script and style files of the deferred widgets
        /// </summary>
        /// <param name="nonce">The nonce to apply on the output script and link tags.</param>
        /// <param name="renderAsModule">Indicates whether the script should be rendered as module.</param>
        /// <returns>A {string} containing the script and link tags</returns>
        public IHtmlContent DeferredScriptFile(string nonce = "", bool renderAsModule = false)
        {
            // A call with one bool argument binds to the overload above, while a call with no
            // arguments or with a nonce binds here. The two bodies must stay identical apart from
            // the nonce.
            var guid = Guid.NewGuid();

            // Widget scripts are serialized before styles are drained, and both happen before
            // anything is cached, so the cache entries include what this step adds.
            if (kendoOptions.DeferToScriptFiles)
            {
                SerializeDeferredWidgets();
                GetDeferredStyles();
            }

            ComposeDeferredScriptAndStyle(nonce, renderAsModule, guid, out string scriptResult, out string styleResult);
            return new HtmlString(scriptResult + Environment.NewLine + styleResult);
        }

        /// <summary>
        /// Returns a {string} containing the licensing script wrapped in script tags
        /// </summary>
        /// <returns>A {string} containing {script} HTML tag.</returns>
        public IHtmlContent ActivateKendoScripts(string nonce = "", bool renderAsModule = false)
        {
            // Renders the licensing activation script inline. A null or empty nonce leaves out the
            // nonce attribute.
            var scriptType = renderAsModule ? "type='module'" : string.Empty;
            var scriptBuilder = new StringBuilder();

            scriptBuilder.Append($"<script {scriptType}{(string.IsNullOrEmpty(nonce) ? "" : "nonce=\"" + nonce + "\"")}>");
            // Tracking of the helper licensing script is cleared here because this call emits it
            // directly. A later SerializeDeferredWidgets then sees it as not tracked.
            ViewContext.UntrackHtmlHelperLicensingScript();
            scriptBuilder.Append(LicensingScriptInitializer.Initialize(Licensing.ScriptKeys));
            scriptBuilder.Append("</script>");

            return new HtmlString(scriptBuilder.ToString());
        }

        /// <summary>
        /// Renders one icon from the given settings object as HTML.
        /// </summary>
        public virtual IHtmlContent Icon(object iconSettings)
        {
            var iconBuilder = new IconBuilder();

            // The icon is always rendered as a span element.
            var data = iconBuilder.CreateIcon(iconSettings, "span");

            return new HtmlString(data.ToString());
        }

        /// <summary>
        /// Drains the request's list of widgets that registered deferred styles and has each one
        /// write them. Like the script drain, it leaves the list empty, so repeating the call in
        /// the same request does nothing.
        /// </summary>
        private void GetDeferredStyles()
        {
            StringWriter deferredStyles = new StringWriter();
            IDictionary<object, object> items = HtmlHelper.ViewContext.HttpContext.Items;

            if (items.ContainsKey(WidgetBase.StylesKey))
            {
                List<WidgetBase> styles = (List<WidgetBase>)items[WidgetBase.StylesKey];

                // The item is taken off the list before WriteDeferredStyles runs, so each widget
                // is handled at most once even if writing adds entries.
                WidgetBase currentItem = styles.FirstOrDefault();
                styles.Remove(currentItem);

                // The loop ends at the first null. An empty list or a null entry both stop it.
                while (currentItem != null)
                {
                    currentItem.WriteDeferredStyles(deferredStyles);

                    currentItem = styles.FirstOrDefault();
                    styles.Remove(currentItem);
                }
            }
        }

        /// <summary>
        /// Joins every deferred style fragment of the request into one string and stores it in the
        /// cache. The stored entry is what the generated stylesheet link later points at. Returns
        /// false when nothing was ever deferred, so the caller can leave out the link tag.
        /// </summary>
        private bool CacheDeferredStyles(Guid guid)
        {
            IDictionary<object, object> items = HtmlHelper.ViewContext.HttpContext.Items;

            if (items.ContainsKey(ViewContextExtensions.DeferredStylesKey))
            {
                OrderedDictionary styles = (OrderedDictionary)items[ViewContextExtensions.DeferredStylesKey];
                ICacheProvider cache = DI.Current.Resolve<ICacheProvider>();
                var styleList = new List<string>();

                // Reads the values by index, which keeps insertion order, so fragments come out in
                // the order widgets registered them.
                for (var i = 0; i < styles.Count; i++)
                {
                    styleList.Add((string)styles[i]);
                }

                // Fragments are joined with no separator, so each one must already end cleanly.
                // The key "kendo-deferred-styles-{guid}" must stay in step with the ".css" URL
                // built in ComposeDeferredScriptAndStyle.
                cache.Insert($"kendo-deferred-styles-{guid}", string.Join("", styleList));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the deferred initialization of every widget queued for this request. The list is
        /// drained as it goes, so a second call in the same request finds it empty and writes
        /// nothing again.
        /// </summary>
        private void SerializeDeferredWidgets()
        {
            IDictionary<object, object> items = HtmlHelper.ViewContext.HttpContext.Items;
            // The key is a plain string literal, not a shared constant. It must match the key
            // under which widgets queue themselves, or nothing is serialized.
            if (items.ContainsKey(WidgetBase.WidgetsKey))
            {
                // Read the licensing-script tracking flag before clearing it. It has to be read
                // before the untrack call below, because that call changes the answer.
                var needLicensingInitialization = ViewContext.IsHtmlHelperLicensingScriptRendered();
                List<WidgetBase> widgets = (List<WidgetBase>)items[WidgetBase.WidgetsKey];

                WidgetBase currentItem = widgets.FirstOrDefault();

                // Tracking is cleared before any widget writes its deferred initialization, so
                // every one of those writes runs with the flag already cleared.
                if (needLicensingInitialization)
                {
                    ViewContext.UntrackHtmlHelperLicensingScript();
                }

                // Each item is removed before it is processed, so a widget whose initialization
                // queues more widgets cannot be visited twice. On an empty list FirstOrDefault
                // gives null and Remove(null) simply returns false.
                widgets.Remove(currentItem);

                // The loop stops at the first null from FirstOrDefault. That is normally the empty
                // list, but a null entry stored in the list also ends it, and any items after that
                // entry stay queued.
                while (currentItem != null)
                {
                    currentItem.WriteDeferredScriptInitialization();

                    currentItem = widgets.FirstOrDefault();
                    widgets.Remove(currentItem);
                }
            }
        }

        /// <summary>
        /// Stores all deferred script fragments of the request as one cache entry. Returns false
        /// when the request never deferred a script, so no script tag is emitted.
        /// </summary>
        private bool CacheDeferredScripts(Guid guid)
        {
            IDictionary<object, object> items = HtmlHelper.ViewContext.HttpContext.Items;

            if (items.ContainsKey(ViewContextExtensions.DeferredScriptsKey))
            {
                OrderedDictionary scripts = (OrderedDictionary)items[ViewContextExtensions.DeferredScriptsKey];
                ICacheProvider cache = DI.Current.Resolve<ICacheProvider>();
                var scriptList = new List<string>();

                // Index order on an OrderedDictionary is insertion order, so the widgets'
                // initialization runs in the order it was queued. This includes entries appended
                // under fixed names such as "kendo-default-settings" and "kendo-icon-overrides".
                for (var i = 0; i < scripts.Count; i++)
                {
                    scriptList.Add((string)scripts[i]);
                }

                // Scripts are joined with no separator, so each fragment must end as a complete
                // statement. The key "kendo-deferred-scripts-{guid}" is the file name used in the
                // ".js" URL without its extension. Change both together.
                cache.Insert($"kendo-deferred-scripts-{guid}", string.Join("", scriptList));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Concatenates the given scripts with no separator, optionally inside a single script
        /// element. A module type is added only when the tags are rendered.
        /// </summary>
        private IHtmlContent DeferredScripts(IEnumerable<string> scripts, bool renderScriptTags, bool renderAsModule)
        {
            var scriptBuilder = new StringBuilder();

            if (renderScriptTags)
            {
                scriptBuilder.Append("<script" + (renderAsModule ? " type='module'" : string.Empty) + ">");
            }

            foreach (var script in scripts)
            {
                scriptBuilder.Append(script);
            }

            if (renderScriptTags)
            {
                scriptBuilder.Append("</script>");
            }

            return new HtmlString(scriptBuilder.ToString());
        }

        /// <summary>
        /// Caches the deferred scripts and styles under the given guid and builds the tags that
        /// reference them. A tag is produced only when the matching cache entry was written;
        /// otherwise that output is an empty string.
        /// </summary>
        private void ComposeDeferredScriptAndStyle(string nonce, bool renderAsModule, Guid guid, out string scriptResult, out string styleResult)
        {
            var scriptType = renderAsModule ? "type='module'" : string.Empty;
            // Scripts are cached before styles, but the two are independent. Either, both or
            // neither may be present.
            var deferredScriptsCached = CacheDeferredScripts(guid);
            var deferredStylesCached = CacheDeferredStyles(guid);

            // For guid g in an application rooted at "/app", the src becomes
            // "/app/kendo-deferred-scripts-g.js", because the request's PathBase is the
            // application root. A null or empty nonce leaves out the nonce attribute
            // entirely.
            scriptResult = deferredScriptsCached ?
                $"<script {scriptType} src=\"{$"{ViewContext.HttpContext.Request.PathBase}/kendo-deferred-scripts-{guid}.js"}\" {(string.IsNullOrEmpty(nonce) ? "" : "nonce=\"" + nonce + "\"")}></script>"
                : "";

            // The stylesheet URL follows the same pattern with ".css", and the nonce is applied
            // the same way as on the script tag.
            styleResult = deferredStylesCached
                ? $"<link href=\"{$"{ViewContext.HttpContext.Request.PathBase}/kendo-deferred-styles-{guid}.css"}\" {(string.IsNullOrEmpty(nonce) ? "" : "nonce=\"" + nonce + "\"")} rel=\"stylesheet\"></link>"
                : "";
        }

        /// <summary>
        /// Returns a {string} containing the scripts that were deferred and associated with the specified name from rendering with an option to wrap it in a script block which is by default.
        /// </summary>
        /// <param name="renderScriptTags">Indicates whether the result should be wrapped in a script block.</param>
        /// <param name="renderAsModule">Indicates whether the script should be rendered as module.</param>
        /// <returns>A {string} containing the scripts that were deferred from rendering.</returns>
        public virtual IHtmlContent DeferredScriptsFor(string name, bool renderScriptTags = true, bool renderAsModule = false)
        {
            IDictionary<object, object> items = ViewContext.HttpContext.Items;
            if (items.ContainsKey(ViewContextExtensions.DeferredScriptsKey))
            {
                OrderedDictionary scripts = (OrderedDictionary)items[ViewContextExtensions.DeferredScriptsKey];
                // Lookup is by the name the script was registered under. An unknown name yields an
                // empty string, not an error.
                if (scripts.Contains(name))
                {
                    return DeferredScripts(new string[] { (string)scripts[name] }, renderScriptTags, renderAsModule);
                }
            }

            return HtmlString.Empty;
        }

        /// <summary>
        /// Returns a {string} containing the __all__ widget default settings that were associated with the specified widget
        /// type as JSON object with an option to wrap it in a script block which is by default.
        /// </summary>
        /// <param name="renderScriptTags">Indicates whether the result should be wrapped in a script block.</param>
        /// <returns>A {string} containing the scripts that were deferred from rendering.</returns>
        public HtmlString DefaultSettings(bool renderScriptTags = true, bool renderAsModule = false)
        {
            // Emits one kendo.setDefaults call per option property marked with
            // SerializableSettingAttribute, either inline or as a deferred fragment.
            var markup = new StringBuilder();

            var globalKendoInitializer = new JavaScriptInitializer();
            // Properties are found by reflection on the runtime type of the options object. This
            // includes subclasses, and the order is whatever GetProperties returns, which is not
            // guaranteed.
            var defaultSettingsProperties = kendoOptions.GetType().GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(SerializableSettingAttribute)));

            // When DeferToScriptFiles is on, no script tags are written even if requested, because
            // the fragment is concatenated into the deferred script file.
            if (renderScriptTags && !kendoOptions.DeferToScriptFiles)
            {
                markup.Append("<script" + (renderAsModule ? " type='module'" : string.Empty) + ">");
            }

            foreach (var prop in defaultSettingsProperties)
            {
                markup.Append(SerializeDefaultSetting(prop));
            }

            if (renderScriptTags && !kendoOptions.DeferToScriptFiles)
            {
                markup.Append("</script>");
            }

            // In deferred mode the markup goes into the request's deferred scripts under the fixed
            // name "kendo-default-settings" and this method returns an empty string. Calling it
            // twice in a request reuses that name.
            if (kendoOptions.DeferToScriptFiles)
            {
                ViewContext.AppendScriptToContext(markup.ToString(), "kendo-default-settings");
                markup.Clear();
            }

            return new HtmlString(markup.ToString());
        }

        /// <summary>
        /// Returns a {string} containing the script that applies the configured icon overrides.
        /// </summary>
        public IHtmlContent OverrideIcons(bool renderScriptTags = true, bool renderAsModule = false)
        {
            var result = new StringBuilder();
            IDictionary<string, object> iconOverrides = kendoOptions.IconOverrides;
            IDictionary<object, object> componentIconOverrides = kendoOptions.ComponentIconOverrides;

            // && binds tighter than ||, so a script is written when either dictionary is non-null
            // and non-empty. When both are null or empty the inline result is an empty string.
            if (iconOverrides != null && iconOverrides.Count > 0 || componentIconOverrides != null && componentIconOverrides.Count > 0)
            {
                if (renderScriptTags && !kendoOptions.DeferToScriptFiles)
                {
                    string scriptType = renderAsModule ? " type='module'" : string.Empty;

                    result.Append("<script" + scriptType + ">");
                }

                result.Append(new IconOverrideScriptInitializer().Initialize(
                    kendoOptions.IconOverrides,
                    kendoOptions.ComponentIconOverrides
                ));

                if (renderScriptTags && !kendoOptions.DeferToScriptFiles)
                {
                    result.Append("</script>");
                }
            }

            // In deferred mode this appends under "kendo-icon-overrides" even when no overrides
            // exist, in which case it appends an empty string. It then returns an empty string.
            if(kendoOptions.DeferToScriptFiles)
            {
                ViewContext.AppendScriptToContext(result.ToString(), "kendo-icon-overrides");
                result.Clear();
            }

            return new HtmlString(result.ToString());
        }

        /// <summary>
        /// Gets a builder which can be used to configure the ContextMenu.
        /// </summary>
        /// <returns>The builder that can be used to configure the ContextMenu.</returns>
        public virtual ContextMenuBuilder ContextMenu()
        {
            // The ContextMenu is created without raising WidgetCreated. The navigation-item
            // authorization is resolved fresh on each call.
            return new ContextMenuBuilder(new ContextMenu(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<INavigationItemAuthorization>()));
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Switch.
        /// </summary>
        /// <returns>The builder that can be used to configure the Switch.</returns>
        public virtual SwitchBuilder Switch()
        {
            var switchWidget = new Switch(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(switchWidget);

            return new SwitchBuilder(switchWidget);
        }

        public virtual ChartWizardBuilder<object> ChartWizard()
        {
            // The untyped form is ChartWizard<object>().
            return ChartWizard<object>();
        }

        public virtual ChartWizardBuilder<T> ChartWizard<T>(IEnumerable<T> data) where T : class
        {
            var builder = ChartWizard<T>();
            // Data is assigned after WidgetCreated has fired in ChartWizard<T>().
            builder.Component.DataSource.Data = data;
            return builder;
        }

        public virtual InlineAIPromptBuilder InlineAIPrompt()
        {
            var inlineAIPrompt = new InlineAIPrompt(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(inlineAIPrompt);
            return new InlineAIPromptBuilder(inlineAIPrompt);
        }

        public virtual SmartPasteButtonBuilder SmartPasteButton()
        {
            var smartPasteButton = new SmartPasteButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(smartPasteButton);
            return new SmartPasteButtonBuilder(smartPasteButton);
        }

        public virtual SegmentedControlBuilder SegmentedControl()
        {
            var segmentedControl = new SegmentedControl(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(segmentedControl);
            return new SegmentedControlBuilder(segmentedControl);
        }

        /// <summary>
        /// Produces one statement of the form kendo.setDefaults('&lt;name&gt;', '&lt;value&gt;');
        /// built from the camel-cased property name and the camel-cased text of its value.
        /// </summary>
        private string SerializeDefaultSetting(PropertyInfo setting)
        {
            var settingName = setting.Name.ToCamelCase();
            // Every marked property must be non-null: calling ToString on a null value throws.
            // Non-string values such as numbers or booleans end up quoted as strings.
            var settingValue = setting.GetValue(kendoOptions).ToString().ToCamelCase();


            // Name and value are inserted between single quotes as they are, so a value containing
            // a quote or line break alters the emitted script.
            return $"kendo.setDefaults('{settingName}', '{settingValue}');";
        }

        /// <summary>
        /// Signature of the handlers notified by WidgetCreated. They receive the widget itself, not
        /// its builder.
        /// </summary>
        public delegate void WidgetCreatedDelegate(WidgetBase widget);

        /// <summary>
        /// Raised by most factory methods right after the widget is constructed. Handlers attached
        /// to one factory see only widgets created through that factory.
        /// </summary>
        public event WidgetCreatedDelegate WidgetCreated;

        /// <summary>
        /// Gets the url generator
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Gets or sets the HTML helper
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IHtmlHelper HtmlHelper { get; set; }

        /// <summary>
        /// Always read through HtmlHelper, so assigning a new HtmlHelper redirects every widget
        /// created after that. A null HtmlHelper throws on first use.
        /// </summary>
        private ViewContext ViewContext
        {
            get
            {
                return HtmlHelper.ViewContext;
            }
        }

        /// <summary>
        /// Like ViewContext, this follows the current HtmlHelper on every access.
        /// </summary>
        private ViewDataDictionary ViewData
        {
            get
            {
                return HtmlHelper.ViewData;
            }
        }

        /// <summary>
        /// Hides the inherited <see cref="object.GetType"/> method.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Type IHideObjectMembers.GetType()
        {
            // Forwards to object.GetType. The explicit interface member only hides it from
            // IntelliSense and does not change the result.
            return GetType();
        }
        #region [WidgetFactory] - v.2026.2.224.702.
        public virtual FormBuilder<object> Form()
        {
            // The untyped form is Form<object>().
            return Form<object>();
        }

        public virtual DiagramBuilder<object, object> Diagram()
        {
            // Same as Diagram<object, object>(), built directly rather than by delegating.
            var diagram = new Diagram<object, object>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(diagram);
            return new DiagramBuilder<object, object>(diagram);
        }

        public virtual DiagramBuilder<TShapeModel, TConnectionModel> Diagram<TShapeModel, TConnectionModel>()
            where TShapeModel : class
            where TConnectionModel : class
        {
            var diagram = new Diagram<TShapeModel, TConnectionModel>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(diagram);
            return new DiagramBuilder<TShapeModel, TConnectionModel>(diagram);
        }

        public virtual GanttBuilder<TTaskModel, TDependenciesModel> Gantt<TTaskModel, TDependenciesModel>(
            IEnumerable<TTaskModel> dataSource,
            IEnumerable<TDependenciesModel> dependenciesDataSource = null)
            where TTaskModel : class, IGanttTask
            where TDependenciesModel : class, IGanttDependency
        {
            // Creating the Gantt raises WidgetCreated before either data source is assigned.
            var builder = Gantt<TTaskModel, TDependenciesModel>();
            // Task data is assigned after WidgetCreated has fired.
            builder.Component.DataSource.Data = dataSource;

            // A null dependencies source leaves the dependency data as the widget set it up.
            if (dependenciesDataSource != null)
            {
                builder.Component.DependenciesDataSource.Data = dependenciesDataSource;
            }

            return builder;
        }

        public virtual GanttBuilder<TTaskModel, TDependenciesModel> Gantt<TTaskModel, TDependenciesModel>(
            string dataSourceViewDataKey,
            string dependenciesDataSourceViewDataKey = null)
            where TTaskModel : class, IGanttTask
            where TDependenciesModel : class, IGanttDependency
        {
            var builder = Gantt<TTaskModel, TDependenciesModel>();
            // The task data is null when the key is missing or the value is not
            // IEnumerable<TTaskModel>.
            builder.Component.DataSource.Data = ViewContext.ViewData.Eval(dataSourceViewDataKey) as IEnumerable<TTaskModel>;

            // A null, empty or whitespace-only key skips the dependency lookup. A key that finds
            // nothing or the wrong type still sets null.
            if (!string.IsNullOrWhiteSpace(dependenciesDataSourceViewDataKey))
            {
                builder.Component.DependenciesDataSource.Data = ViewContext.ViewData.Eval(dependenciesDataSourceViewDataKey) as IEnumerable<TDependenciesModel>;
            }

            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the Chat.
        /// </summary>
        /// <returns>The builder that can be used to configure the Chat.</returns>
        public virtual ChatBuilder Chat()
        {
            var chat = new Chat(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chat);
            return new ChatBuilder(chat);
        }

        public virtual TaskBoardBuilder<object, object> TaskBoard()
        {
            // Both card and column types default to object.
            return TaskBoard<object, object>();
        }

        public virtual TaskBoardBuilder<TCard, object> TaskBoard<TCard>() where TCard : class
        {
            // Only the column type defaults to object.
            return TaskBoard<TCard, object>();
        }

        public virtual ActionSheetBuilder ActionSheet()
        {
            var actionSheet = new ActionSheet(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(actionSheet);
            return new ActionSheetBuilder(actionSheet);
        }

        public virtual AIPromptBuilder AIPrompt()
        {
            var aiPrompt = new AIPrompt(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(aiPrompt);
            return new AIPromptBuilder(aiPrompt);
        }

        public virtual AppBarBuilder AppBar()
        {
            var appBar = new AppBar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(appBar);
            return new AppBarBuilder(appBar);
        }

        public virtual ArcGaugeBuilder ArcGauge()
        {
            var arcGauge = new ArcGauge(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(arcGauge);
            return new ArcGaugeBuilder(arcGauge);
        }

        public virtual AvatarBuilder Avatar()
        {
            var avatar = new Avatar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(avatar);
            return new AvatarBuilder(avatar);
        }

        public virtual BadgeBuilder Badge()
        {
            var badge = new Badge(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(badge);
            return new BadgeBuilder(badge);
        }

        public virtual BottomNavigationBuilder BottomNavigation()
        {
            var bottomNavigation = new BottomNavigation(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(bottomNavigation);
            return new BottomNavigationBuilder(bottomNavigation);
        }

        public virtual BreadcrumbBuilder Breadcrumb()
        {
            var breadcrumb = new Breadcrumb(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(breadcrumb);
            return new BreadcrumbBuilder(breadcrumb);
        }

        public virtual CaptchaBuilder Captcha()
        {
            var captcha = new Captcha(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(captcha);
            return new CaptchaBuilder(captcha);
        }

        public virtual ChartBreadcrumbBuilder ChartBreadcrumb()
        {
            var chartBreadcrumb = new ChartBreadcrumb(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chartBreadcrumb);
            return new ChartBreadcrumbBuilder(chartBreadcrumb);
        }

        public virtual ChartWizardBuilder<T> ChartWizard<T>() where T : class
        {
            var chartWizard = new ChartWizard<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chartWizard);
            return new ChartWizardBuilder<T>(chartWizard);
        }

        /// <summary>
        /// Create a CheckBox component.
        /// </summary>
        /// <returns>The builder that can be used to configure the CheckBox.</returns>
        public virtual CheckBoxBuilder CheckBox()
        {
            var checkBox = new CheckBox(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(checkBox);
            return new CheckBoxBuilder(checkBox);
        }

        public virtual CheckBoxGroupBuilder CheckBoxGroup()
        {
            var checkBoxGroup = new CheckBoxGroup(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(checkBoxGroup);
            return new CheckBoxGroupBuilder(checkBoxGroup);
        }

        public virtual ChipBuilder Chip()
        {
            var chip = new Chip(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chip);
            return new ChipBuilder(chip);
        }

        public virtual ChipListBuilder ChipList()
        {
            var chipList = new ChipList(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chipList);
            return new ChipListBuilder(chipList);
        }

        public virtual CircularGaugeBuilder CircularGauge()
        {
            var circularGauge = new CircularGauge(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(circularGauge);
            return new CircularGaugeBuilder(circularGauge);
        }

        public virtual CircularProgressBarBuilder CircularProgressBar()
        {
            var circularProgressBar = new CircularProgressBar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(circularProgressBar);
            return new CircularProgressBarBuilder(circularProgressBar);
        }

        public virtual ColorGradientBuilder ColorGradient()
        {
            var colorGradient = new ColorGradient(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(colorGradient);
            return new ColorGradientBuilder(colorGradient);
        }

        public virtual ColorPickerBuilder ColorPicker()
        {
            var colorPicker = new ColorPicker(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(colorPicker);
            return new ColorPickerBuilder(colorPicker);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="T:Kendo.Mvc.UI.DateInput" />.
        /// </summary>
        /// <returns>The builder that can be used to configure DateInput.</returns>
        public virtual DateInputBuilder DateInput()
        {
            var dateInput = new DateInput(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(dateInput);
            return new DateInputBuilder(dateInput);
        }

        public virtual DateRangePickerBuilder DateRangePicker()
        {
            var dateRangePicker = new DateRangePicker(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(dateRangePicker);
            return new DateRangePickerBuilder(dateRangePicker);
        }

        public virtual DialogBuilder Dialog()
        {
            var dialog = new Dialog(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(dialog);
            return new DialogBuilder(dialog);
        }

        public virtual DockManagerBuilder DockManager()
        {
            var dockManager = new DockManager(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(dockManager);
            return new DockManagerBuilder(dockManager);
        }

        public virtual DrawerBuilder Drawer()
        {
            var drawer = new Drawer(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(drawer);
            return new DrawerBuilder(drawer);
        }

        public virtual DropDownButtonBuilder DropDownButton()
        {
            var dropDownButton = new DropDownButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(dropDownButton);
            return new DropDownButtonBuilder(dropDownButton);
        }

        public virtual EditorBuilder Editor()
        {
            var editor = new Editor(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(editor);
            return new EditorBuilder(editor);
        }

        public virtual ExpansionPanelBuilder ExpansionPanel()
        {
            var expansionPanel = new ExpansionPanel(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(expansionPanel);
            return new ExpansionPanelBuilder(expansionPanel);
        }

        public virtual FileManagerBuilder FileManager()
        {
            var fileManager = new FileManager(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(fileManager);
            return new FileManagerBuilder(fileManager);
        }

        public virtual FilterBuilder<T> Filter<T>() where T : class
        {
            var filter = new Filter<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(filter);
            return new FilterBuilder<T>(filter);
        }

        public virtual FlatColorPickerBuilder FlatColorPicker()
        {
            var flatColorPicker = new FlatColorPicker(ViewContext, Initializer, ViewData);
            WidgetCreated?.Invoke(flatColorPicker);
            return new FlatColorPickerBuilder(flatColorPicker);
        }

        public virtual FloatingActionButtonBuilder FloatingActionButton()
        {
            var fab = new FloatingActionButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(fab);
            return new FloatingActionButtonBuilder(fab);
        }

        public virtual FormBuilder<T> Form<T>() where T : class
        {
            var form = new Form<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(form);
            return new FormBuilder<T>(form);
        }

        public virtual GanttBuilder<TTaskModel, TDependenciesModel> Gantt<TTaskModel, TDependenciesModel>()
            where TTaskModel : class, IGanttTask
            where TDependenciesModel : class, IGanttDependency
        {
            var gantt = new Gantt<TTaskModel, TDependenciesModel>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(gantt);
            return new GanttBuilder<TTaskModel, TDependenciesModel>(gantt);
        }

        public virtual ImageEditorBuilder ImageEditor()
        {
            var imageEditor = new ImageEditor(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(imageEditor);
            return new ImageEditorBuilder(imageEditor);
        }

        public virtual ListBoxBuilder ListBox()
        {
            var listBox = new ListBox(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(listBox);
            return new ListBoxBuilder(listBox);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="T:Kendo.Mvc.UI.Loader" />.
        /// </summary>
        /// <returns>The builder that can be used to configure the Loader.</returns>
        public virtual LoaderBuilder Loader()
        {
            var widget = new Loader(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(widget);
            return new LoaderBuilder(widget);
        }

        public virtual MapBuilder Map()
        {
            var map = new Map(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(map);
            return new MapBuilder(map);
        }

        public virtual OrgChartBuilder<T> OrgChart<T>() where T : class
        {
            var orgChart = new OrgChart<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(orgChart);
            return new OrgChartBuilder<T>(orgChart);
        }

        public virtual PDFViewerBuilder PDFViewer()
        {
            var pdfViewer = new PDFViewer(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(pdfViewer);
            return new PDFViewerBuilder(pdfViewer);
        }

        public virtual PagerBuilder Pager()
        {
            var pager = new Pager(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(pager);
            return new PagerBuilder(pager);
        }

        public virtual PivotConfiguratorButtonBuilder PivotConfiguratorButton()
        {
            var pivotConfiguratorButton = new PivotConfiguratorButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(pivotConfiguratorButton);
            return new PivotConfiguratorButtonBuilder(pivotConfiguratorButton);
        }

        public virtual PivotContainerBuilder PivotContainer()
        {
            var pivotContainer = new PivotContainer(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(pivotContainer);
            return new PivotContainerBuilder(pivotContainer);
        }

        public virtual PopoverBuilder Popover()
        {
            var popover = new Popover(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(popover);
            return new PopoverBuilder(popover);
        }

        public virtual PromptBoxBuilder PromptBox()
        {
            var promptBox = new PromptBox(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(promptBox);
            return new PromptBoxBuilder(promptBox);
        }

        public virtual PropertyGridBuilder<T> PropertyGrid<T>() where T : class
        {
            var propertyGrid = new PropertyGrid<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(propertyGrid);
            return new PropertyGridBuilder<T>(propertyGrid);
        }

        public virtual RadioButtonBuilder RadioButton()
        {
            var radioButton = new RadioButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(radioButton);
            return new RadioButtonBuilder(radioButton);
        }

        public virtual RadioGroupBuilder RadioGroup()
        {
            var radioGroup = new RadioGroup(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(radioGroup);
            return new RadioGroupBuilder(radioGroup);
        }

        public virtual RatingBuilder Rating()
        {
            var rating = new Rating(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(rating);
            return new RatingBuilder(rating);
        }

        public virtual ResponsivePanelBuilder ResponsivePanel()
        {
            var responsivePanel = new ResponsivePanel(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(responsivePanel);
            return new ResponsivePanelBuilder(responsivePanel);
        }

        public virtual SankeyBuilder Sankey()
        {
            var sankey = new Sankey(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(sankey);
            return new SankeyBuilder(sankey);
        }

        public virtual ScrollViewBuilder ScrollView()
        {
            var scrollView = new ScrollView(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(scrollView);
            return new ScrollViewBuilder(scrollView);
        }

        public virtual SignatureBuilder Signature()
        {
            var signature = new Signature(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(signature);
            return new SignatureBuilder(signature);
        }

        public virtual SkeletonContainerBuilder SkeletonContainer()
        {
            var skeletonContainer = new SkeletonContainer(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(skeletonContainer);
            return new SkeletonContainerBuilder(skeletonContainer);
        }

        public virtual SplitButtonBuilder SplitButton()
        {
            var splitButton = new SplitButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(splitButton);
            return new SplitButtonBuilder(splitButton);
        }

        public virtual SpreadsheetBuilder Spreadsheet()
        {
            var spreadsheet = new Spreadsheet(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(spreadsheet);
            return new SpreadsheetBuilder(spreadsheet);
        }

        public virtual StepperBuilder Stepper()
        {
            var stepper = new Stepper(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(stepper);
            return new StepperBuilder(stepper);
        }

        public virtual TaskBoardBuilder<TCard, TColumn> TaskBoard<TCard, TColumn>()
            where TCard : class
            where TColumn : class
        {
            var taskBoard = new TaskBoard<TCard, TColumn>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(taskBoard);
            return new TaskBoardBuilder<TCard, TColumn>(taskBoard);
        }

        public virtual TextAreaBuilder TextArea()
        {
            var textArea = new TextArea(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(textArea);
            return new TextAreaBuilder(textArea);
        }

        public virtual TextBoxBuilder<T> TextBox<T>()
        {
            var textBox = new TextBox<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(textBox);
            return new TextBoxBuilder<T>(textBox);
        }

        public virtual TileLayoutBuilder TileLayout()
        {
            var tileLayout = new TileLayout(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(tileLayout);
            return new TileLayoutBuilder(tileLayout);
        }

        public virtual TimeDurationPickerBuilder TimeDurationPicker()
        {
            var timeDurationPicker = new TimeDurationPicker(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(timeDurationPicker);
            return new TimeDurationPickerBuilder(timeDurationPicker);
        }

        public virtual TimelineBuilder<T> Timeline<T>() where T : class
        {
            var timeline = new Timeline<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(timeline);
            return new TimelineBuilder<T>(timeline);
        }

        public virtual ToggleButtonBuilder ToggleButton()
        {
            var toggleButton = new ToggleButton(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(toggleButton);
            return new ToggleButtonBuilder(toggleButton);
        }

        public virtual ToolBarBuilder ToolBar()
        {
            var toolBar = new ToolBar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(toolBar);
            return new ToolBarBuilder(toolBar);
        }

        public virtual TreeListBuilder<T> TreeList<T>() where T : class
        {
            var treeList = new TreeList<T>(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(treeList);
            return new TreeListBuilder<T>(treeList);
        }

        public virtual TreeMapBuilder TreeMap()
        {
            var treeMap = new TreeMap(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(treeMap);
            return new TreeMapBuilder(treeMap);
        }

        public virtual TreeViewBuilder TreeView()
        {
            var treeView = new TreeView(ViewContext, Initializer, UrlGenerator, DI.Current.Resolve<INavigationItemAuthorization>());
            WidgetCreated?.Invoke(treeView);
            return new TreeViewBuilder(treeView);
        }

        public virtual WizardBuilder Wizard()
        {
            var wizard = new Wizard(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(wizard);
            return new WizardBuilder(wizard);
        }

        public virtual ChainOfThoughtBuilder ChainOfThought()
        {
            var chainOfThought = new ChainOfThought(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(chainOfThought);
            return new ChainOfThoughtBuilder(chainOfThought);
        }

        public virtual CitationBuilder Citation()
        {
            var citation = new Citation(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(citation);
            return new CitationBuilder(citation);
        }

        public virtual CheckpointBuilder Checkpoint()
        {
            var checkpoint = new Checkpoint(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(checkpoint);
            return new CheckpointBuilder(checkpoint);
        }

        public virtual ReasoningBuilder Reasoning()
        {
            var reasoning = new Reasoning(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(reasoning);
            return new ReasoningBuilder(reasoning);
        }

        public virtual ToolCallBuilder ToolCall()
        {
            var toolCall = new ToolCall(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(toolCall);
            return new ToolCallBuilder(toolCall);
        }

        public virtual FloatingToolBarBuilder FloatingToolBar()
        {
            var floatingToolBar = new FloatingToolBar(ViewContext, Initializer, UrlGenerator);
            WidgetCreated?.Invoke(floatingToolBar);
            return new FloatingToolBarBuilder(floatingToolBar);
        }

        public virtual PropertyGridBuilder<T> PropertyGrid<T>(T model) where T : class
        {
            var builder = PropertyGrid<T>();
            // The model is assigned after WidgetCreated has already fired inside
            // PropertyGrid<T>().
            builder.Component.Model = model;
            return builder;
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="T:Kendo.Mvc.UI.StackLayout" /> component.
        /// </summary>
        /// <returns>The builder that can be used to configure StackLayout</returns>
        public virtual StackLayoutBuilder StackLayout()
        {
            var stackLayout = new StackLayout(ViewContext, Initializer);
            WidgetCreated?.Invoke(stackLayout);
            return new StackLayoutBuilder(stackLayout);
        }

        /// <summary>
        /// Gets a builder which can be used to configure the <see cref="T:Kendo.Mvc.UI.GridLayout" /> component.
        /// </summary>
        /// <returns>The builder that can be used to configure GridLayout</returns>
        public virtual GridLayoutBuilder GridLayout()
        {
            var gridLayout = new GridLayout(ViewContext, Initializer);
            WidgetCreated?.Invoke(gridLayout);
            return new GridLayoutBuilder(gridLayout);
        }
        #endregion
    }
}
