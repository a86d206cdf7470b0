// Stand-in for the font types (weights, styles, font properties) of the PDF document-processing
// library that part 006 uses; that library is not served here.
namespace Telerik.Documents.Core.Fonts
{
    /// <summary>
    /// A font weight on the CSS scale of 100 to 900.
    /// </summary>
    public struct FontWeight
    {
        public FontWeight(int weight)
        {
            Weight = weight;
        }

        public int Weight { get; }
    }

    public static class FontWeights
    {
        public static FontWeight Thin => new FontWeight(100);
        public static FontWeight Bold => new FontWeight(700);
        public static FontWeight Black => new FontWeight(900);
    }

    public enum FontStyle
    {
        Normal,
        Italic,
        Oblique,
    }

    public static class FontStyles
    {
        public static FontStyle Italic => FontStyle.Italic;
        public static FontStyle Oblique => FontStyle.Oblique;
    }

    public class FontProperties
    {
        public FontProperties(string fontFamilyName, FontStyle fontStyle, FontWeight fontWeight)
        {
            FontFamilyName = fontFamilyName;
            FontStyle = fontStyle;
            FontWeight = fontWeight;
        }

        public string FontFamilyName { get; }
        public FontStyle FontStyle { get; }
        public FontWeight FontWeight { get; }
    }
}
