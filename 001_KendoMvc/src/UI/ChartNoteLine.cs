/*
 * Holds the width, color and length of a chart note line, serialized through
 * ChartNoteLineSerializer.
 */
namespace Kendo.Mvc.UI
{
    public class ChartNoteLine
    {
        public int? Width { get; set; }

        public string Color { get; set; }

        public int? Length { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new ChartNoteLineSerializer(this);
        }

    }
}
