/*
 * Configures a QRCode component through the Component property inherited from WidgetBuilderBase.
 * Each method sets one property and returns the builder, so calls chain and a later call
 * overwrites an earlier one. Border and Overlay have nested builders that edit the component's
 * existing sub-objects.
 */
using Kendo.Mvc;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class QRCodeBuilder : WidgetBuilderBase<QRCode, QRCodeBuilder>, IHideObjectMembers
    {
        public QRCodeBuilder(QRCode component) : base(component)
        {

        }

        public QRCodeBuilder Background(string color)
        {
            Component.Background = color;
            return this;
        }

        /// <summary>
        /// Sets color and width together on the existing Border object. Border(configurator) edits
        /// the same object, so mixing both overloads merges their values.
        /// </summary>
        public QRCodeBuilder Border(string color, int width)
        {
            Component.Border.Color = color;
            Component.Border.Width = width;
            return this;
        }

        public QRCodeBuilder Border(Action<QRBorderBuilder> configurator)
        {
            configurator(new QRBorderBuilder(Component.Border));
            return this;
        }

        public QRCodeBuilder Color(string color)
        {
            Component.Color = color;
            return this;
        }

        public QRCodeBuilder Encoding(QREncoding encoding)
        {
            Component.Encoding = encoding;
            return this;
        }

        public QRCodeBuilder ErrorCorrection(QRErrorCorrectionLevel errorCorrection)
        {
            Component.ErrorCorrection = errorCorrection;
            return this;
        }

        /// <summary>
        /// The int is stored as given; no range check happens here.
        /// </summary>
        public QRCodeBuilder Size(int size)
        {
            Component.Size = size;
            return this;
        }

        /// <summary>
        /// The text to encode; encoding and error correction are set separately through Encoding
        /// and ErrorCorrection.
        /// </summary>
        public QRCodeBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public QRCodeBuilder Padding(int padding)
        {
            Component.Padding = padding;
            return this;
        }

        public QRCodeBuilder RenderAs(RenderingMode renderAs)
        {
            Component.RenderAs = renderAs;
            return this;
        }

        /// <summary>
        /// The overlay builder changes Component.Overlay in place rather than replacing it.
        /// </summary>
        public QRCodeBuilder Overlay(Action<QRCodeOverlayBuilder> configurator)
        { 
            configurator(new QRCodeOverlayBuilder(Component.Overlay));
            return this;
        }
    }
}
