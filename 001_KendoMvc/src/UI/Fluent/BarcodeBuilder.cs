/*
 * Fluent setter for the Barcode component: each method writes one value to Component and returns
 * the builder, while Border and Padding run a caller delegate on sub-builders that wrap
 * Component.Border and Component.Padding.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of the Barcode.
    /// </summary>
    public class BarcodeBuilder : WidgetBuilderBase<Barcode, BarcodeBuilder>, IHideObjectMembers
    {
        public BarcodeBuilder(Barcode component) : base(component)
        {
        }

        public BarcodeBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public BarcodeBuilder Encoding(BarcodeSymbology type)
        {
            // The method name differs from the property: Encoding stores the symbology in
            // Component.Type.
            Component.Type = type;
            return this;
        }

        public BarcodeBuilder Width(int width)
        {
            // Width and Height are whole numbers, with no check for zero or negative values.
            Component.Width = width;
            return this;
        }

        public BarcodeBuilder Height(int height)
        {
            Component.Height = height;
            return this;
        }

        public BarcodeBuilder Background(string color)
        {
            Component.Background = color;
            return this;
        }

        public BarcodeBuilder Color(string color)
        {
            Component.Color = color;
            return this;
        }

        /// <summary>
        /// Only the flag is stored; no checksum is computed here.
        /// </summary>
        public BarcodeBuilder Checksum(bool checksum)
        {
            Component.Checksum = checksum;
            return this;
        }

        public BarcodeBuilder RenderAs(RenderingMode renderAs)
        {
            Component.RenderAs = renderAs;
            return this;
        }

        public BarcodeBuilder Border(Action<BarcodeBorderBuilder> configurator)
        {
            configurator(new BarcodeBorderBuilder(Component.Border));
            return this;
        }

        public BarcodeBuilder Padding(Action<BarcodeSpacingBuilder> configurator)
        {
            // Padding uses BarcodeSpacingBuilder, a different builder type from the one Border
            // uses.
            configurator(new BarcodeSpacingBuilder(Component.Padding));
            return this;
        }
    }
}
