// Part of the stand-in for the PDF document-processing library that part 006 uses: one page's
// content as read through PdfPig, replayed into a renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering;

namespace FixedDocuments.PdfReading
{
    /// <summary>
    /// One drawn element with the matrix and clipping it was drawn under.
    /// </summary>
    internal class ContentItem
    {
        /// <summary>The current transformation matrix, from user space to PDF page space.</summary>
        public Matrix Transform;

        /// <summary>A further transform inside Transform (text and images), or null.</summary>
        public Matrix? Local;

        /// <summary>The clipping paths in force, in PDF page space; one list per clipping state.</summary>
        public IReadOnlyList<GeometryBase> Clips;

        public Action<IFixedContentRenderer> Draw;
    }

    internal class PageContent
    {
        private readonly List<ContentItem> items;

        public PageContent(List<ContentItem> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Replays the items in order; neighbours drawn under the same clipping and matrix share
        /// one push of each.
        /// </summary>
        public void Render(IFixedContentRenderer renderer)
        {
            int i = 0;
            while (i < items.Count)
            {
                var first = items[i];
                var clips = first.Clips.Select(renderer.PushClipping).ToList();
                using (renderer.PushTransform(first.Transform))
                {
                    for (; i < items.Count && items[i].Clips == first.Clips && items[i].Transform.Equals(first.Transform); i++)
                    {
                        using (items[i].Local is Matrix local ? renderer.PushTransform(local) : null)
                        {
                            items[i].Draw(renderer);
                        }
                    }
                }

                for (int c = clips.Count - 1; c >= 0; c--)
                {
                    clips[c].Dispose();
                }
            }
        }
    }
}
