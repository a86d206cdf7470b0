/*
 * Fluent configuration for the Signature widget: each method writes one option onto the Signature
 * passed to the constructor, which is also handed to WidgetBuilderBase, and returns this so calls
 * chain. Values are stored as given with no range checks here, so a negative Height or StrokeWidth
 * reaches the component unchanged. Event handlers are not stored by this builder but go through a
 * SignatureEventBuilder over the component's Events dictionary.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    public class SignatureBuilder : WidgetBuilderBase<Signature, SignatureBuilder>
    {
        /// <summary>
        /// Typed as Signature so the setters reach its properties directly; it is the same object
        /// given to the base constructor.
        /// </summary>
        private readonly Signature container;

        public SignatureBuilder(Signature component) : base(component)
        {
            container = component;
        }

        public SignatureBuilder BackgroundColor(string value) 
        {
            container.BackgroundColor = value;
            return this;
        }

        public SignatureBuilder Color(string value) 
        {
            container.Color = value;
            return this;
        }

        public SignatureBuilder Enable(bool value) 
        {
            container.Enable = value;
            return this;
        }

        public SignatureBuilder Height(double value) 
        {
            container.Height = value;
            return this;
        }

        public SignatureBuilder HideLine(bool value) 
        {
            container.HideLine = value;
            return this;
        }

        public SignatureBuilder Label(string value) 
        {
            container.Label = value;
            return this;
        }

        public SignatureBuilder Maximizable(bool value) 
        {
            container.Maximizable = value;
            return this;
        }

        public SignatureBuilder PopupScale(double value) 
        {
            container.PopupScale = value;
            return this;
        }

        public SignatureBuilder Readonly(bool value) 
        {
            container.Readonly = value;
            return this;
        }

        public SignatureBuilder Smooth(bool value) 
        {
            container.Smooth = value;
            return this;
        }

        public SignatureBuilder StrokeWidth(double value) 
        {
            container.StrokeWidth = value;
            return this;
        }

        public SignatureBuilder Value(string value) 
        {
            container.Value = value;
            return this;
        }

        public SignatureBuilder Width(double value) 
        {
            container.Width = value;
            return this;
        }

        /// <summary>
        /// The configurator runs at once, during this call, against a new SignatureEventBuilder
        /// over Component.Events, so the handlers it registers are in place before this method
        /// returns.
        /// </summary>
        public SignatureBuilder Events(Action<SignatureEventBuilder> configurator)
        {
            configurator(new SignatureEventBuilder(Component.Events));
            return this;
        }

        public SignatureBuilder FillMode(FillMode value)
        {
            container.FillMode = value;
            return this;
        }

        /// <summary>
        /// Rounded and Size take nullable values, so null can be stored, while FillMode takes a
        /// non-nullable value.
        /// </summary>
        public SignatureBuilder Rounded(Rounded? value)
        {
            container.Rounded = value;
            return this;
        }

        public SignatureBuilder Size(ComponentSize? value)
        {
            container.Size = value;
            return this;
        }
    }
}
