namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options that linear and radial gauge scales share.
    /// </summary>
    public interface IGaugeScale
    {
        double? Min { get; set; }

        double? Max { get; set; }

        double? MajorUnit { get; set; }

        double? MinorUnit { get; set; }

        bool? Reverse { get; set; }

        GaugeScaleTicks MajorTicks { get; }

        GaugeScaleTicks MinorTicks { get; }
    }
}
