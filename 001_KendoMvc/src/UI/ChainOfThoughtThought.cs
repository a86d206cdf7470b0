using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
	/// Represents a thought of the <see cref="ChainOfThought" />
	/// </summary>
    public class ChainOfThoughtThought : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtThought" /> class.        
        /// </summary>
        public ChainOfThoughtThought()
        {
            SvgIconSettings = new ChainOfThoughtThoughtSvgIconSettings();
        }

        /// <summary>
        /// Gets or sets the label of the ChainOfThoughtThought.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> label</para>
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the secondary label that is displayed to the right of the label of the ChainOfThoughtThought.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> secondaryLabel</para>
        /// </summary>
        public string SecondaryLabel { get; set; }

        /// <summary>
        /// Gets or sets the settings used to configure the ChainOfThoughtThought Svg icon.
        /// </summary>
        public ChainOfThoughtThoughtSvgIconSettings SvgIconSettings { get; set; }

        /// <summary>
        /// Gets or sets the SVG template for the ChainOfThoughtThought icon.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> svgIcon</para>
        /// </summary>
        public string SvgIcon { get; set; }

        /// <summary>
        /// Gets or sets the label displaying the number of lines added.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> number</para>
        /// <para><b>MVVM property:</b> linesAdded</para>
        /// </summary>
        public double? LinesAdded { get; set; }

        /// <summary>
        /// Gets or sets the label displaying the number of lines removed.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> number</para>
        /// <para><b>MVVM property:</b> linesRemoved</para>
        /// </summary>
        public double? LinesRemoved { get; set; }

        /// <summary>
        /// Gets or sets the label used as the time.Displayed only if the `completed` property of the ChainOfThought is set to true.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> time</para>
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// Specifies the content of the thought item.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> content</para>
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Specifies whether the Content of the thought item is encoded.
        /// True means you want the tags you include in Content to display, false means you don't.
        /// <para><b>Default value:</b> true</para>
        /// <para><b>Property type:</b> boolean</para>
        /// <para><b>MVVM property:</b> encoded</para>
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        /// Specifies whether the ChainOfThoughtThought is completed, which changes the content rendered.
        /// <para><b>Default value:</b> false</para>
        /// <para><b>Property type:</b> boolean</para>
        /// <para><b>MVVM property:</b> completed</para>
        /// </summary>
        public bool? Completed { get; set; }

        /// <summary>
        /// Only the options that are set are written, so each thought carries just what differs
        /// from the client defaults.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (SecondaryLabel.HasValue())
            {
                json["secondaryLabel"] = SecondaryLabel;
            }

            // The SvgIcon string wins over the icon settings; the settings are used only when they
            // yield at least one key.
            if (SvgIcon?.HasValue() ?? false)
            {
                json["svgIcon"] = SvgIcon;
            }
            else
            {
                var svgIconJson = SvgIconSettings.ToJson();

                if (svgIconJson.Any())
                {
                    json["svgIcon"] = svgIconJson;
                }
            }

            if (LinesAdded.HasValue)
            {
                json["linesAdded"] = LinesAdded;
            }

            if (LinesRemoved.HasValue)
            {
                json["linesRemoved"] = LinesRemoved;
            }

            // Time is always sent when present; the client shows it only once the parent is
            // completed.
            if (Time.HasValue())
            {
                json["time"] = Time;
            }

            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            // Encoded is omitted when unset, which leaves the client default of true so the
            // content is shown as text.
            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }

            if (Completed.HasValue)
            {
                json["completed"] = Completed;
            }
        }
    }
}
