/*
 * Chooses the editor widget for one form item. Each method writes a widget name to the item's
 * Editor and, except Hidden, builds a new component from the stored view context, an
 * IJavaScriptInitializer resolved through DI.Current and, for some widgets, the URL generator. It
 * stores that component in EditorComponent and returns a fluent builder bound to the same
 * instance, so settings made through the builder land on the item. Each call overwrites Editor,
 * and every call except Hidden also overwrites EditorComponent, so when several editor methods are
 * called on one item the last call decides the editor name.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Keeps no state beyond its three constructor arguments; every result is written into the
    /// FormItem it was given.
    /// </summary>
    public class FormItemEditorBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Shared with the caller, so changes made to Editor, EditorComponent and
        /// InputHtmlAttributes are seen without returning the item.
        /// </summary>
        private FormItem container;
        private readonly ViewContext viewContext;
        /// <summary>
        /// Handed only to the widgets whose constructors take it; the date, time, numeric, masked,
        /// slider and color widgets are built with null as their third argument and never receive
        /// it.
        /// </summary>
        private readonly IUrlGenerator generator;

        public FormItemEditorBuilder(FormItem container,
            ViewContext viewContext, IUrlGenerator generator)
        {
            this.container = container;
            this.viewContext = viewContext;
            this.generator = generator;
        }

        /// <summary>
        /// The as cast cannot yield null, because EditorComponent was set to a new DropDownList on
        /// the line before; the same holds for each method below.
        /// </summary>
        public DropDownListBuilder DropDownList()
        {
            container.Editor = "DropDownList";
            // The initializer is resolved from the static DI.Current container each time a method
            // runs rather than in the constructor, so that container has to be ready before any
            // editor method is called.
            container.EditorComponent = new DropDownList(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator);
            return new DropDownListBuilder(container.EditorComponent as DropDownList);
        }

        public AutoCompleteBuilder AutoComplete()
        {
            container.Editor = "AutoComplete";
            container.EditorComponent = new AutoComplete(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null, generator);

            return new AutoCompleteBuilder(container.EditorComponent as AutoComplete);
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
            // Unlike the other list widgets, MultiSelect also receives the item's Field, read when
            // this method runs, so Field needs to be set first for its value to be passed.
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
            // Here the generator is the third argument and null the fourth, the reverse of the
            // list widgets above. Name is copied from Field at this moment, so a later change to
            // Field does not reach the widget.
            container.EditorComponent = new DropDownTree(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator, null)
            {
                Name = container.Field
            };

            return new DropDownTreeBuilder(container.EditorComponent as DropDownTree);
        }
        public DateInputBuilder DateInput()
        {
            container.Editor = "DateInput";
            // DateInput gets the URL generator, while the date, time and date-time pickers below
            // get null in that position.
            container.EditorComponent = new DateInput(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);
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
        /// This overload fixes the numeric type to double; the generic overload below serves any
        /// other value type.
        /// </summary>
        public NumericTextBoxBuilder<double> NumericTextBox()
        {
            container.Editor = "NumericTextBox";
            container.EditorComponent = new NumericTextBox<double>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new NumericTextBoxBuilder<double>(container.EditorComponent as NumericTextBox<double>);
        }

        /// <summary>
        /// The struct constraint limits NT to value types; for example NumericTextBox&lt;int&gt;()
        /// stores a NumericTextBox&lt;int&gt; and returns a NumericTextBoxBuilder&lt;int&gt; over
        /// it.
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

        /// <summary>
        /// The text box value type is always string here.
        /// </summary>
        public TextBoxBuilder<string> TextBox()
        {
            container.Editor = "TextBox";
            container.EditorComponent = new TextBox<string>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new TextBoxBuilder<string>(container.EditorComponent as TextBox<string>);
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
        /// The slider value type is fixed to int by this method.
        /// </summary>
        public SliderBuilder<int> Slider()
        {
            container.Editor = "Slider";
            container.EditorComponent = new Slider<int>(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), null);

            return new SliderBuilder<int>(container.EditorComponent as Slider<int>);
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
            // The returned builder wraps the stored instance, so configuring the palette through
            // it changes the item's EditorComponent directly.
            return new ColorPaletteBuilder(container.EditorComponent as ColorPalette);
        }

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

        /// <summary>
        /// Writes the lowercase name hidden, unlike the other names, which match their widget
        /// types. No component is built and nothing is returned, so there is nothing further to
        /// configure for this item.
        /// </summary>
        public void Hidden()
        {
            container.Editor = "hidden";
        }

        public CaptchaBuilder Captcha()
        {
            container.Editor = "Captcha";
            container.EditorComponent = new Captcha(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new CaptchaBuilder(container.EditorComponent as Captcha);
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

        public OTPInputBuilder OTPInput()
        {
            container.Editor = "OTPInput";
            container.EditorComponent = new OTPInput(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            return new OTPInputBuilder(container.EditorComponent as OTPInput);
        }

        /// <summary>
        /// Besides choosing the Upload widget, this also forces the item's input element to be a
        /// file input.
        /// </summary>
        public UploadBuilder Upload()
        {
            container.Editor = "Upload";
            container.EditorComponent = new Upload(viewContext, DI.Current.Resolve<IJavaScriptInitializer>(), generator);

            // InputHtmlAttributes has to exist already. The key is checked first because Add
            // throws when the key is present, while the indexer replaces the value. Either way
            // type ends up as file; for example, an earlier type of text becomes file.
            if (container.InputHtmlAttributes.ContainsKey("type"))
            {
                container.InputHtmlAttributes["type"] = "file";
            }
            else
            {
                container.InputHtmlAttributes.Add("type", "file");
            }

            // The type attribute is set before the builder is returned, so later calls on the
            // UploadBuilder cannot run ahead of it.
            return new UploadBuilder(container.EditorComponent as Upload);
        }
    }
}
