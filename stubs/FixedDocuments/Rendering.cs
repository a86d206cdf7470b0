// Stand-in for the page content rendering helper, its renderer interface and rendering contexts
// of the PDF document-processing library that part 006 uses; that library is not served here.
using System;
using Telerik.Documents.Core.Fonts;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering
{
    /// <summary>
    /// Receives a page's content in drawing order. Every push is disposed in reverse order.
    /// </summary>
    public interface IFixedContentRenderer
    {
        IDisposable PushClipping(GeometryBase geometry);

        IDisposable PushTransform(Matrix matrix);

        void RenderGeometry(GeometryRenderingContext renderingContext);

        void RenderGlyph(GlyphRenderingContext renderingContext);

        void RenderImage(ImageRenderingContext renderingContext);

        void RenderText(TextRenderingContext renderingContext);
    }

    /// <summary>
    /// Walks a page's content into a renderer. The outermost transform turns PDF space (origin at
    /// the bottom left, y up) into page space (origin at the top left, y down); under it each run of
    /// content pushes its clipping (in PDF space) and its current transformation matrix.
    /// </summary>
    public class FixedPageContentRenderingHelper
    {
        private readonly RadFixedPage page;

        public FixedPageContentRenderingHelper(RadFixedPage page)
        {
            this.page = page;
        }

        public void RenderContentElements(IFixedContentRenderer renderer)
        {
            using (renderer.PushTransform(new Matrix(1, 0, 0, -1, 0, page.Size.Height)))
            {
                page.LoadContent().Render(renderer);
            }
        }
    }

    public class GeometryRenderingContext
    {
        internal GeometryRenderingContext(GeometryBase geometry, GeometryPropertiesOwner properties)
        {
            Geometry = geometry;
            Properties = properties;
        }

        public GeometryBase Geometry { get; }
        public GeometryPropertiesOwner Properties { get; }
    }

    public class GlyphRenderingContext
    {
        internal GlyphRenderingContext(GlyphOutlinesCollection outlines, Matrix outlinesTransformation, GeometryPropertiesOwner properties)
        {
            Outlines = outlines;
            OutlinesTransformation = outlinesTransformation;
            Properties = properties;
        }

        public GlyphOutlinesCollection Outlines { get; }

        /// <summary>
        /// Maps the outlines from glyph space into the space of the transforms pushed around them.
        /// </summary>
        public Matrix OutlinesTransformation { get; }

        public GeometryPropertiesOwner Properties { get; }
    }

    /// <summary>
    /// An image drawn from (0, 0) to (RenderingWidth, RenderingHeight), its first row at the top.
    /// </summary>
    public class ImageRenderingContext
    {
        internal ImageRenderingContext(ImageSource imageSource, double renderingWidth, double renderingHeight)
        {
            ImageSource = imageSource;
            RenderingWidth = renderingWidth;
            RenderingHeight = renderingHeight;
        }

        public ImageSource ImageSource { get; }
        public double RenderingWidth { get; }
        public double RenderingHeight { get; }
    }

    /// <summary>
    /// A run of text whose base line starts at (0, 0) and runs along x, with y pointing down.
    /// </summary>
    public class TextRenderingContext
    {
        internal TextRenderingContext(string text, double fontSize, FontProperties fontProperties, GeometryPropertiesOwner geometryProperties)
        {
            Text = text;
            FontSize = fontSize;
            FontProperties = fontProperties;
            GeometryProperties = geometryProperties;
        }

        public string Text { get; }
        public double FontSize { get; }
        public FontProperties FontProperties { get; }
        public GeometryPropertiesOwner GeometryProperties { get; }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    public class ImageSource
    {
        private readonly byte[] data;

        internal ImageSource(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// The image as PNG where PdfPig can decode it, otherwise its bytes as stored (e.g. JPEG).
        /// </summary>
        public EncodedImageData GetEncodedImageData()
        {
            return new EncodedImageData(data);
        }
    }

    public class EncodedImageData
    {
        internal EncodedImageData(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }
    }
}
