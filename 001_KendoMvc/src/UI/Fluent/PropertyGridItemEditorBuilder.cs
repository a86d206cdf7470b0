/*
 * Chooses the editor component for a PropertyGridItem. Each method stores a name string in
 * container.Editor and creates a new component bound to the view context, with an
 * IJavaScriptInitializer resolved from DI.Current. It stores that component in
 * container.EditorComponent and returns the component's own builder for further configuration. A
 * second call replaces both values, so the last editor chosen wins.
 * PropertyGridItemBuilder.Editor(configurator) supplies the item, so the choice lands on the item
 * being built.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridItemEditorBuilder<T> where T : class
    {
        /// <summary>
        /// Handed to every component created here so it renders within the current view.
        /// </summary>
        private readonly Microsoft.AspNetCore.Mvc.Rendering.ViewContext viewContext;
        /// <summary>
        /// Passed only to the components whose constructors take a URL generator; the picker and
        /// color components below are created without it.
        /// </summary>
        private readonly IUrlGenerator generator;

        public PropertyGridItemEditorBuilder(PropertyGridItem container, Microsoft.AspNetCore.Mvc.Rendering.ViewContext viewContext, IUrlGenerator generator)
        {
            this.container = container;
            this.viewContext = viewContext;
            this.generator = generator;
        }

        /// <summary>
        /// Assigned once in the constructor. The setter is private, but the getter is protected so
        /// derived builders can read the item.
        /// </summary>
        protected PropertyGridItem container
        {
            get; private set;
        }

        #region Components

        /// <summary>
        /// Each method follows this shape. The `as` cast on the returned builder cannot yield null,
        /// because the component was created with that exact type on the line before.
        /// </summary>
        public DropDownListBuilder DropDownList()
        {
            container.Editor = "DropDownList";
            container.EditorComponent = new DropDownList(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator);

            return new DropDownListBuilder(container.EditorComponent as DropDownList);
        }

        public AutoCompleteBuilder AutoComplete()
        {
            container.Editor = "AutoComplete";
            container.EditorComponent = new AutoComplete(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator);

            return new AutoCompleteBuilder(container.EditorComponent as AutoComplete);
        }

        public CaptchaBuilder Captcha()
        {
            container.Editor = "Captcha";
            container.EditorComponent = new Captcha(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new CaptchaBuilder(container.EditorComponent as Captcha);
        }

        public ComboBoxBuilder ComboBox()
        {
            container.Editor = "ComboBox";
            container.EditorComponent = new ComboBox(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator);

            return new ComboBoxBuilder(container.EditorComponent as ComboBox);
        }

        public MultiSelectBuilder MultiSelect()
        {
            container.Editor = "MultiSelect";
            // MultiSelect alone also receives container.Field, read at the time of this call.
            // Field must therefore be set on the item builder before Editor(configurator) runs, or
            // the component gets whatever Field held then.
            container.EditorComponent = new MultiSelect(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator, container.Field);

            return new MultiSelectBuilder(container.EditorComponent as MultiSelect);
        }

        public MultiColumnComboBoxBuilder MultiColumnComboBox()
        {
            container.Editor = "MultiColumnComboBox";
            container.EditorComponent = new MultiColumnComboBox(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator);

            return new MultiColumnComboBoxBuilder(container.EditorComponent as MultiColumnComboBox);
        }

        public DropDownTreeBuilder DropDownTree()
        {
            container.Editor = "DropDownTree";
            // The argument order differs from the other list components: the generator comes
            // before the null argument.
            container.EditorComponent = new DropDownTree(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator, null);

            return new DropDownTreeBuilder(container.EditorComponent as DropDownTree);
        }

        public DateInputBuilder DateInput()
        {
            container.Editor = "DateInput";
            // Unlike DateInput, the three picker methods that follow pass null instead of the
            // generator.
            container.EditorComponent = new Kendo.Mvc.UI.DateInput(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new DateInputBuilder(container.EditorComponent as DateInput);
        }

        public DatePickerBuilder DatePicker()
        {
            container.Editor = "DatePicker";
            container.EditorComponent = new DatePicker(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new DatePickerBuilder(container.EditorComponent as DatePicker);
        }

        public DateTimePickerBuilder DateTimePicker()
        {
            container.Editor = "DateTimePicker";
            container.EditorComponent = new DateTimePicker(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new DateTimePickerBuilder(container.EditorComponent as DateTimePicker);
        }

        public TimePickerBuilder TimePicker()
        {
            container.Editor = "TimePicker";
            container.EditorComponent = new TimePicker(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new TimePickerBuilder(container.EditorComponent as TimePicker);
        }

        /// <summary>
        /// The parameterless overload fixes the value type to double; use the generic overload for
        /// another numeric type.
        /// </summary>
        public NumericTextBoxBuilder<double> NumericTextBox()
        {
            container.Editor = "NumericTextBox";
            container.EditorComponent = new NumericTextBox<double>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new NumericTextBoxBuilder<double>(container.EditorComponent as NumericTextBox<double>);
        }

        /// <summary>
        /// Lets the caller pick any struct value type, for example NumericTextBox&lt;int&gt;(). The
        /// Editor name stays "NumericTextBox" whatever type is chosen.
        /// </summary>
        public NumericTextBoxBuilder<NT> NumericTextBox<NT>() where NT : struct
        {
            container.Editor = "NumericTextBox";
            container.EditorComponent = new NumericTextBox<NT>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new NumericTextBoxBuilder<NT>(container.EditorComponent as NumericTextBox<NT>);
        }

        public MaskedTextBoxBuilder MaskedTextBox()
        {
            container.Editor = "MaskedTextBox";
            container.EditorComponent = new MaskedTextBox(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new MaskedTextBoxBuilder(container.EditorComponent as MaskedTextBox);
        }

        public TextBoxBuilder<T> TextBox()
        {
            container.Editor = "TextBox";
            // TextBox is the only editor here typed with the grid's model type T, so its builder
            // carries the same T.
            container.EditorComponent = new TextBox<T>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new TextBoxBuilder<T>(container.EditorComponent as TextBox<T>);
        }

        public TextAreaBuilder TextArea()
        {
            container.Editor = "TextArea";
            container.EditorComponent = new TextArea(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new TextAreaBuilder(container.EditorComponent as TextArea);
        }

        public SwitchBuilder Switch()
        {
            container.Editor = "Switch";
            container.EditorComponent = new Switch(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new SwitchBuilder(container.EditorComponent as Switch);
        }

        public RatingBuilder Rating()
        {
            container.Editor = "Rating";
            container.EditorComponent = new Rating(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new RatingBuilder(container.EditorComponent as Rating);
        }

        /// <summary>
        /// The value type is fixed to int; there is no overload for other slider value types.
        /// </summary>
        public SliderBuilder<int> Slider()
        {
            container.Editor = "Slider";
            container.EditorComponent = new Slider<int>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new SliderBuilder<int>(container.EditorComponent as Slider<int>);
        }

        public ColorGradientBuilder ColorGradient()
        {
            container.Editor = "ColorGradient";
            container.EditorComponent = new ColorGradient(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new ColorGradientBuilder(container.EditorComponent as ColorGradient);
        }

        public ColorPaletteBuilder ColorPalette()
        {
            container.Editor = "ColorPalette";
            container.EditorComponent = new ColorPalette(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new ColorPaletteBuilder(container.EditorComponent as ColorPalette);
        }

        public ColorPickerBuilder ColorPicker()
        {
            container.Editor = "ColorPicker";
            container.EditorComponent = new ColorPicker(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new ColorPickerBuilder(container.EditorComponent as ColorPicker);
        }

        public FlatColorPickerBuilder FlatColorPicker()
        {
            container.Editor = "FlatColorPicker";
            container.EditorComponent = new FlatColorPicker(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new FlatColorPickerBuilder(container.EditorComponent as FlatColorPicker);
        }

        /// <summary>
        /// Creates the rich text Editor component. It is unrelated to the Editor(string) setter on
        /// PropertyGridItemBuilder, although both end up writing container.Editor.
        /// </summary>
        public EditorBuilder Editor()
        {
            container.Editor = "Editor";
            container.EditorComponent = new Editor(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new EditorBuilder(container.EditorComponent as Editor);
        }

        public RadioGroupBuilder RadioGroup()
        {
            container.Editor = "RadioGroup";
            container.EditorComponent = new RadioGroup(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new RadioGroupBuilder(container.EditorComponent as RadioGroup);
        }

        public CheckBoxGroupBuilder CheckBoxGroup()
        {
            container.Editor = "CheckBoxGroup";
            container.EditorComponent = new CheckBoxGroup(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new CheckBoxGroupBuilder(container.EditorComponent as CheckBoxGroup);
        }

        public CheckBoxBuilder CheckBox()
        {
            container.Editor = "CheckBox";
            container.EditorComponent = new CheckBox(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new CheckBoxBuilder(container.EditorComponent as CheckBox);
        }

        public SignatureBuilder Signature()
        {
            container.Editor = "Signature";
            container.EditorComponent = new Signature(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new SignatureBuilder(container.EditorComponent as Signature);
        }

        public TimeDurationPickerBuilder TimeDurationPicker()
        {
            container.Editor = "TimeDurationPicker";
            container.EditorComponent = new TimeDurationPicker(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new TimeDurationPickerBuilder(container.EditorComponent as TimeDurationPicker);
        }

        #endregion
    }
}
