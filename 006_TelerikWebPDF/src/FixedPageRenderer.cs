/*
 * Records fixed-document rendering callbacks as drawable items on a FixedPage: each path, glyph
 * outline, image and text run is added to the page together with the transform in effect and its
 * converted properties. Transforms are kept as a stack of queues, where each push copies the top
 * queue and appends the new matrix, so the top always holds the whole chain in push order.
 * Disposing the object a push returns pops that level again. A render call reads the top of the
 * stack, so at least one transform must be pushed before any content is rendered; Peek on an empty
 * stack throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

using Telerik.Documents.Core.Fonts;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Web.PDF
{
    internal class FixedPageRenderer : IFixedContentRenderer
    {
        private FixedPage page { get; set; }

        internal FixedPage Page => this.page;
        /// <summary>
        /// Each entry holds the full chain of matrices active at that nesting level, outermost
        /// first, so popping restores the parent chain without recomputation.
        /// </summary>
        private Stack<Queue<Matrix>> matrices { get; set; } = new Stack<Queue<Matrix>>();

        public FixedPageRenderer()
        {
            this.page = new FixedPage();
        }

        /// <summary>
        /// Clipping is accepted so callers can use the usual push/dispose pattern, but the geometry
        /// is not recorded and disposal does nothing.
        /// </summary>
        public IDisposable PushClipping(Windows.Documents.Fixed.Model.Graphics.GeometryBase geometry)
        {
            return new DisposableObject(this.DisposeClipping);
        }

        public IDisposable PushTransform(Matrix matrix)
        {
            // Copying rather than sharing the parent queue keeps the parent chain unchanged when
            // this level is popped.
            Queue<Matrix> newQueue;
            if (this.matrices.Count > 0)
            {
                Queue<Matrix> transformationQueue = this.matrices.Peek();
                newQueue = new Queue<Matrix>(transformationQueue);
            }
            else
            {
                newQueue = new Queue<Matrix>();
            }

            newQueue.Enqueue(matrix);
            matrices.Push(newQueue);

            return new DisposableObject(this.DisposeTransform);
        }

        private void DisposeTransform()
        {
            this.matrices.Pop();
        }

        private void DisposeClipping()
        {
        }

        public void RenderGeometry(GeometryRenderingContext renderingContext)
        {
            GeometryBase geometry = page.AddGeometry(renderingContext.Geometry, false);
            geometry.Transform = this.CalculateGeometryMatrix();
            geometry.Properties = renderingContext.Properties.ToGeometryProperties();
        }

        public void RenderGlyph(GlyphRenderingContext renderingContext)
        {
            // Glyph outlines become path geometry using the glyph's own outline transformation
            // first; the page transform is applied on top afterwards.
            PathGeometry pathGeometry = renderingContext.Outlines.ToPathGeometry(renderingContext.OutlinesTransformation);
            PathGeometry geometry = this.page.AddPathGeometry(pathGeometry);
            geometry.Transform = CalculateGeometryMatrix();
            geometry.Properties = renderingContext.Properties.ToGeometryProperties();
        }

        public void RenderImage(ImageRenderingContext renderingContext)
        {
            var imageData = renderingContext.ImageSource.GetEncodedImageData().Data;
            // The bytes are embedded as a base64 data URI labelled as PNG, whatever encoding
            // GetEncodedImageData returned.
            string imageSource = "data:image/png;base64, " + Convert.ToBase64String(imageData);

            ImageGeometry geometry = this.page.AddImage(imageSource);
            geometry.Transform = CalculateGeometryMatrix();
            geometry.Width = renderingContext.RenderingWidth;
            geometry.Height = renderingContext.RenderingHeight;
        }

        public void RenderText(TextRenderingContext renderingContext)
        {
            double fontSize = renderingContext.FontSize;

            // Only Bold, Black and Thin get their own numeric weight; every other weight,
            // including semi-bold or light variants, falls back to 400.
            string stringFontWeight = "";
            if (renderingContext.FontProperties.FontWeight.Equals(FontWeights.Bold))
            {
                stringFontWeight = "700";
            }
            else if (renderingContext.FontProperties.FontWeight.Equals(FontWeights.Black))
            {
                stringFontWeight = "900";
            }
            else if (renderingContext.FontProperties.FontWeight.Equals(FontWeights.Thin))
            {
                stringFontWeight = "100";
            }
            else
            {
                stringFontWeight = "400";
            }

            string stringFontStyle = "";
            if (renderingContext.FontProperties.FontStyle.Equals(FontStyles.Italic))
            {
                stringFontStyle = "italic";
            }
            else if (renderingContext.FontProperties.FontStyle.Equals(FontStyles.Oblique))
            {
                stringFontStyle = "oblique";
            }
            else
            {
                stringFontStyle = "normal";
            }


            // Builds a CSS font shorthand, e.g. "italic 700 12px 'Arial'"; the invariant culture
            // keeps the decimal point a dot, so 10.5 stays "10.5px" in any locale.
            string font = $"{stringFontStyle} {stringFontWeight} {renderingContext.FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}px '{renderingContext.FontProperties.FontFamilyName}'";
            TextGeometry geometry = page.AddText(renderingContext.Text, font, renderingContext.GeometryProperties.ToGeometryProperties());
            geometry.Transform = CalculateGeometryMatrix();
            // Shifts the text origin up by the font size, e.g. 12 gives (0, -12) before the
            // geometry transform applies.
            geometry.Point = new Point(0, -fontSize);
        }

        /// <summary>
        /// Multiplies the top chain in push order, starting from the first pushed matrix, and
        /// converts the product to the six-value DOMMatrix form.
        /// </summary>
        internal DOMMatrix CalculateGeometryMatrix()
        {
            var transArray = this.matrices.Peek().ToArray();
            var transform = transArray[0];
            for (int i = 1; i < transArray.Length; i++)
            {
                transform *= transArray[i];
            }

            return transform.ToDOMMatrix();
        }
    }

    /// <summary>
    /// A 2D affine matrix in row-vector form: M11, M12, M21, M22 are the linear part and DX, DY the
    /// translation.
    /// </summary>
    public struct DOMMatrix
    {
        public double M11 { get; set; }

        public double M12 { get; set; }

        public double M21 { get; set; }

        public double M22 { get; set; }

        public double DX { get; set; }

        public double DY { get; set; }

        public DOMMatrix(double m11, double m12, double m21, double m22, double dX, double dY)
        {
            this.M11 = m11;
            this.M12 = m12;
            this.M21 = m21;
            this.M22 = m22;
            this.DX = dX;
            this.DY = dY;
        }

        /// <summary>
        /// Example: with M11 = M22 = 2, M12 = M21 = 0, DX = 10, DY = 5, point (3, 4) maps to (3*2 +
        /// 10, 4*2 + 5) = (16, 13).
        /// </summary>
        public Point Transform(Point point)
        {
            var px = point.X;
            var py = point.Y;

            var x = px * this.M11 + py * this.M21 + this.DX;
            var y = px * this.M12 + py * this.M22 + this.DY;

            return new Point(x, y);
        }
    }

    public struct Point
    {
        public double X { get; set; }

        public double Y { get; set; }

        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }
    }

    
    /// <summary>
    /// Each member carries a lower-case name attribute alongside its numeric value.
    /// </summary>
    public enum GeometryType
    {
        [Newtonsoft.Json.JsonProperty("path")]
        Path = 0,
        [Newtonsoft.Json.JsonProperty("multipath")]
        MultiPath = 1,
        [Newtonsoft.Json.JsonProperty("image")]
        Image = 2,
        [Newtonsoft.Json.JsonProperty("rect")]
        Rect = 3,

        [Newtonsoft.Json.JsonProperty("text")]
        Text = 4,
    }
}
