namespace Telerik.Web.PDF
{
    /// <summary>
    /// Class defying the extensions for matrix.
    /// </summary>
    internal static class MatrixExtension
    {
        /// <summary>
        /// Converts a matrix to <see cref="DOMMatrix"/>.
        /// </summary>
        /// <param name="matrix">A matrix that should be converted.</param>
        /// <returns>Converted <see cref="Matrix"/> to <see cref="DOMMatrix"/>.</returns>
        internal static DOMMatrix ToDOMMatrix(this Telerik.Documents.Primitives.Matrix matrix)
        {
            // Argument order is M11, M12, M21, M22 then offsets; ToMatrix uses the same order, so
            // the two convert back and forth unchanged.
            return new DOMMatrix(matrix.M11, matrix.M12, matrix.M21, matrix.M22, matrix.OffsetX, matrix.OffsetY);
        }

        /// <summary>
        /// Converts a <see cref="DOMMatrix"/> to a matrix.
        /// </summary>
        /// <param name="matrix"> <see cref="DOMMatrix"/> that should be converted.</param>
        /// <returns>A converted matrix.</returns>
        internal static Telerik.Documents.Primitives.Matrix ToMatrix(this DOMMatrix matrix)
        {
            return new Telerik.Documents.Primitives.Matrix(matrix.M11, matrix.M12, matrix.M21, matrix.M22, matrix.DX, matrix.DY);
        }
    }
}
