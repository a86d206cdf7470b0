namespace Kendo.Mvc.UI
{
    using System.Web;


        /// <summary>
        /// Describes the pre-styled widths of messages within popupLevel
        /// </summary>
        
        public enum MessageWidthMode
        {
            /// <summary>Set the width of the PopupLevel element to 65ch.</summary>
                    Standard,
            /// <summary>Stretch the PopupLevel element the full parent element's width.</summary>
                    Full
        }
}
