/*
 * Checks FixedDocument and FixedPage, which turn PDF files into JSON page descriptions and back.
 * Input is either data/sample.pdf, found by walking up from the test output folder, or a one-page
 * PDF built in memory by HandMade around a single content stream. A whole load carries every
 * page's geometries, while a lazy load carries only page sizes and fills one page per GetPage
 * call. Round trips through Download, FromJson and ToJson must reproduce the JSON string exactly.
 * The smaller tests check CSS font strings, folded transforms, stroke and fill colours, and
 * culture-independent numbers on single geometries.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Telerik.Web.PDF;
using Xunit;

public class FixedDocumentTests
{
    private static string SamplePath()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        // Walks up from the test output directory to the first ancestor holding data/sample.pdf,
        // so the tests find the file at any build-output depth.
        while (!File.Exists(Path.Combine(dir.FullName, "data", "sample.pdf")))
        {
            dir = dir.Parent;
        }

        return Path.Combine(dir.FullName, "data", "sample.pdf");
    }

    // A one-page PDF (200 x 150) around the given content stream, with Times-BoldItalic as /F1.
    private static byte[] HandMade(string content)
    {
        // Object numbers are array index plus one, so 2 0 R, 3 0 R, 4 0 R and 5 0 R name Pages,
        // Page, the content stream and the font. /Length uses content.Length, which equals the
        // byte count because the content is ASCII.
        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 150] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
            $"<< /Length {content.Length} >>\nstream\n{content}\nendstream",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Times-BoldItalic >>",
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        // Each offset is read before its object is appended, so it marks where "n 0 obj" starts;
        // string length equals byte offset because only ASCII is written.
        var offsets = objects.Select((body, i) => { int at = pdf.Length; pdf.Append($"{i + 1} 0 obj\n{body}\nendobj\n"); return at; }).ToList();
        int xref = pdf.Length;
        // Entry 0 is the free-list head, hence objects.Length + 1 entries and the same /Size; each
        // entry is 20 bytes including the space before the newline.
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        // Offsets are padded to ten digits, so an object at byte 9 is listed as 0000000009.
        offsets.ForEach(at => pdf.Append($"{at:D10} 00000 n \n"));
        // startxref must hold the byte offset of the xref keyword, captured before the table was
        // appended.
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }

    private static JToken[] Geometries(JToken page) => page["geometries"].ToArray();

    [Fact]
    public void Whole_load_gives_pages_sizes_info_and_geometry()
    {
        var json = JObject.Parse(FixedDocument.Load(SamplePath()).ToJson());

        Assert.Equal(2, (int)json["total"]);
        Assert.Equal("Sample", (string)json["info"]["title"]);
        Assert.Equal("Back end tests", (string)json["info"]["author"]);
        Assert.Equal("Two pages: text, shapes and an image", (string)json["info"]["description"]);
        var page = json["pages"][0];
        Assert.Equal(new[] { 300.0, 200.0 }, new[] { (double)page["width"], (double)page["height"] });
        Assert.Equal(new[] { 200.0, 100.0 }, new[] { (double)json["pages"][1]["width"], (double)json["pages"][1]["height"] });
        Assert.Equal(new[] { "text", "text", "rect", "path", "image" }, Geometries(page).Select(g => (string)g["type"]));
        var rect = Geometries(page)[2];
        // Point then size: a rectangle at (20, 60), 80 wide and 50 high.
        Assert.Equal(new[] { 20.0, 60.0, 80.0, 50.0 }, rect["point"].Concat(rect["size"]).Select(v => (double)v));
        Assert.Equal(new[] { 200.0, 110.0 }, Geometries(page)[3]["paths"][0]["segments"][0]["points"][0].Select(v => (double)v));
        Assert.Equal("rgb(0,128,0)", (string)Geometries(page)[3]["strokeOptions"]["color"]);
        Assert.StartsWith("data:image/png;base64, iVBOR", (string)Geometries(page)[4]["src"]);
    }

    [Fact]
    public void Lazy_load_gives_sizes_only_then_one_page()
    {
        // The true flag selects lazy loading, here from a byte array rather than a path.
        var document = FixedDocument.Load(File.ReadAllBytes(SamplePath()), true);

        var json = JObject.Parse(document.ToJson());
        Assert.Equal(2, (int)json["total"]);
        Assert.All(json["pages"], page => Assert.Empty(page["geometries"]));
        var second = JObject.Parse(document.GetPage(2));
        Assert.Equal(100.0, (double)second["height"]);
        Assert.Equal("page two", (string)Geometries(second).Single()["text"]);
    }

    [Fact]
    public void Download_writes_a_document_that_loads_again()
    {
        var document = FixedDocument.Load(SamplePath());
        var output = new MemoryStream();

        document.Download(output);

        output.Position = 0;
        // Comparing whole ToJson strings means the written file must bring back the same pages,
        // info and geometries.
        Assert.Equal(document.ToJson(), FixedDocument.Load(output).ToJson());
    }

    [Fact]
    public void FromJson_of_a_document_or_page_gives_back_the_same_json()
    {
        var whole = FixedDocument.Load(SamplePath());
        var lazy = FixedDocument.Load(SamplePath(), true);

        Assert.Equal(whole.ToJson(), FixedDocument.FromJson(whole.ToJson()).ToJson());
        Assert.Equal(lazy.ToJson(), FixedDocument.FromJson(lazy.ToJson()).ToJson());
        // Each lazily produced page must survive FixedPage.FromJson unchanged.
        Assert.All(new[] { 1, 2 }, number => Assert.Equal(lazy.GetPage(number), FixedPage.FromJson(lazy.GetPage(number)).ToJson()));
    }

    [Fact]
    public void Font_weight_and_style_become_css()
    {
        var page = JObject.Parse(FixedDocument.Load(SamplePath()).ToJson())["pages"];

        // The font string follows CSS shorthand order: style, weight, pixel size, quoted family.
        Assert.Equal("oblique 700 18px 'Helvetica'", (string)page[0]["geometries"][0]["font"]);
        Assert.Equal("italic 400 12px 'Times'", (string)page[0]["geometries"][1]["font"]);
        Assert.Equal("normal 400 10px 'Courier'", (string)page[1]["geometries"][0]["font"]);
    }

    [Fact]
    public void Nested_transforms_fold_outermost_first()
    {
        // Page flip (y down from 150), then translate (50, 20), then scale 2: (x, y) -> (2x + 50, 130 - 2y).
        var document = FixedDocument.Load(HandMade("q 1 0 0 1 50 20 cm q 2 0 0 2 0 0 cm 0 0 5 5 re f Q Q"));

        var rect = Geometries(JObject.Parse(document.GetPage(1))).Single();
        // As (a, b, c, d, e, f): 2 and -2 are the scale with the flip, 50 the x shift, and 150 -
        // 20 = 130 the flipped y shift.
        Assert.Equal(new[] { 2.0, 0, 0, -2, 50, 130 }, rect["transform"].Select(v => (double)v));
    }

    [Fact]
    public void A_filled_and_stroked_shape_carries_both_options()
    {
        // RG sets the stroke to red, rg the fill to blue, and B both fills and strokes, so both
        // option sets appear.
        var rect = Geometries(JObject.Parse(FixedDocument.Load(HandMade("1 0 0 RG 0 0 1 rg 10 10 20 20 re B")).GetPage(1))).Single();

        Assert.Equal("rgb(255,0,0)", (string)rect["strokeOptions"]["color"]);
        Assert.Equal("rgb(0,0,255)", (string)rect["fillOptions"]["color"]);
    }

    [Fact]
    public void A_fractional_font_size_is_written_with_a_point_in_any_culture()
    {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // German culture writes 10.5 as "10,5", so the expected "10.5px" only holds if formatting
        // ignores the current culture; finally restores it for other tests.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            // Times-BoldItalic yields italic style, weight 700 and family Times.
            var text = Geometries(JObject.Parse(FixedDocument.Load(HandMade("BT /F1 10.5 Tf 10 10 Td (x) Tj ET")).GetPage(1))).Single();

            Assert.Equal("italic 700 10.5px 'Times'", (string)text["font"]);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// A geometry that is neither path nor rectangle, with fixed unit bounds, exists only to drive
    /// AddGeometry into its unsupported branch.
    /// </summary>
    private class Ellipse : Telerik.Windows.Documents.Fixed.Model.Graphics.GeometryBase
    {
        public override Telerik.Documents.Primitives.Rect Bounds => new Telerik.Documents.Primitives.Rect(0, 0, 1, 1);
    }

    [Fact]
    public void A_geometry_other_than_path_or_rectangle_is_not_supported()
    {
        Assert.Throws<NotSupportedException>(() => new FixedPage(10, 10).AddGeometry(new Ellipse(), false));
    }
}
