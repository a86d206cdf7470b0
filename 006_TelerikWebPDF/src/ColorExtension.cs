namespace Telerik.Web.PDF
{
    /// <summary>
    /// Class defining extension methods for converting different library colors to API models.
    /// </summary>
    internal static class ColorExtension
    {
        /// <summary>
        /// Converts the library rgb color to paint options - <see cref="PaintOptions"/>
        /// </summary>
        /// <param name="color">Color that should be converted.</param>
        /// <returns>A converted color - <see cref="PaintOptions"/>.</returns>
        internal static PaintOptions ToPaintOptions(this Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase color)
        {
            // Only RGB colors are read; any other color space yields options with no color and no
            // opacity, and those keys are left out.
            var rgb = color as Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor;
            var paintColor = new PaintOptions();

            if (rgb != null)
            {
                // The text uses the CSS rgb() form that canvas styles accept.
                paintColor.Color = $"rgb({rgb.R},{rgb.G},{rgb.B})";
                paintColor.Opacity = (decimal)rgb.A;
            }

            return paintColor;
        }
    }
}
