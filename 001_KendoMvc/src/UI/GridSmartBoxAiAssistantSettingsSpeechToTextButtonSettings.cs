using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Enabled and Grid are held but not serialized here. The owning settings class sends Enabled
    /// as a bare boolean only when none of the options below are set, so setting Lang together with
    /// Enabled = false loses the false.
    /// </summary>
    public class GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettings<T> where T : class
    {
        /// <summary>
        /// Serializes settings into Dictionary.
        /// </summary>
        /// <returns>A Dictionary of the settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Sets the integration mode between the `SpeechToTextButton` and the `SmartBox.AIAssistant` components. `'native'` uses the native browser's `window.SpeechRecognition`.
        /// </summary>
        public string IntegrationMode
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the preferred language for recognizing speech with the option `integrationMode` being either `'native'`.
        /// </summary>
        public string Lang
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the `continuous` option for the speech recognition service. With this option, each recognized phrase is automatically inserted in the component's input at the cursor position. The recognition automatically stops once the session where the button is being used in (window closes, Grid in edit mode is canceled, the component is being destroyed, etc.).
        /// </summary>
        public bool? Continuous
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the `interimResults` option for the speech recognition service. With this option, the recognized phrase is inserted into the input immediately as the user speaks. It will have the `k-recognized-phrase-interim` CSS class applied until the detected phrase is finalized.
        /// </summary>
        public bool? InterimResults
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the `maxAlternatives` option for the speech recognition service. With this option, set to a value bigger than 1, the speech recognition may detect multiple meanings for a single speech, since speech can mean multiple things at once. The button will always pick the most relevant recognition result. The most relevant result has the highest confidence value.
        /// </summary>
        public double? MaxAlternatives
        {
            get;
            set;
        }

        public bool? Enabled
        {
            get;
            set;
        }

        public Kendo.Mvc.UI.Grid<T> Grid
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Empty strings for IntegrationMode and Lang are left out like null. No value is
            // checked against a known mode or language.
            if (this.IntegrationMode?.HasValue() == true)
                {
                      settings["integrationMode"] = IntegrationMode;
            }

            if (this.Lang?.HasValue() == true)
                {
                      settings["lang"] = Lang;
            }

            // The boolean options are sent whenever set, so an explicit false reaches the client
            // instead of being dropped.
            if (Continuous.HasValue)
                {
                      settings["continuous"] = Continuous;
            }

            if (InterimResults.HasValue)
                {
                      settings["interimResults"] = InterimResults;
            }

            // MaxAlternatives is sent as a double with no range check. Values such as 0, -1 or 1.5
            // pass through unchanged.
            if (MaxAlternatives.HasValue)
                {
                      settings["maxAlternatives"] = MaxAlternatives;
            }
            return settings;
        }
    }
}
