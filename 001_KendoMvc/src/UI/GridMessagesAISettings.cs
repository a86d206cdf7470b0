/*
 * Holds the five AI message texts for the grid, seeded from the resource strings, and turns them
 * into a dictionary. Serialize compares each text with a built-in default constant and writes only
 * the ones that differ, so an empty dictionary means every text matches its default.
 */
using System.Collections.Generic;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    public class GridMessagesAISettings
    {
        /// <summary>
        /// These constants are only comparison baselines for Serialize and are never assigned to
        /// the properties, which start from the resource strings instead.
        /// </summary>
        const string DefaultSuccess = "Data is:";
        const string DefaultError = "Operation is not successful. Error:";
        const string DefaultInvalidSelection = "This selection mode is not currently enabled. Please enable the appropriate selection option in the grid configuration.";
        const string DefaultPromptPlaceholder = "Enter your AI prompt here...";
        const string DefaultOutputPlaceholder = "No AI output available.";


        public GridMessagesAISettings()
        {
            OutputPlaceholder = Messages.Grid_AI_OutputPlaceholder;
            Success = Messages.Grid_AI_Success;
            Error = Messages.Grid_AI_Error;
            PromptPlaceholder = Messages.Grid_AI_PromptPlaceholder;
            InvalidSelection = Messages.Grid_AI_InvalidSelection;
        }

        /// <summary>
        /// Defines the label which is displayed when there are no results from the AI.
        /// </summary>
        public string OutputPlaceholder
        {
            get; set;
        }

        public string Success
        {
            get;
            set;
        }

        public string Error
        {
            get;
            set;
        }

        public string InvalidSelection
        {
            get;
            set;
        }

        public string PromptPlaceholder
        {
            get;
            set;
        }

        /// <summary>
        /// String != is ordinal, so a text that differs only slightly, e.g. "Data is: " with a
        /// trailing space, is still written, and a resource value that differs from its constant is
        /// written even if never changed.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (OutputPlaceholder != DefaultOutputPlaceholder)
            {
                settings["outputPlaceholder"] = OutputPlaceholder;
            }
            
            if (Success != DefaultSuccess)
            {
                settings["success"] = Success;
            }

            if (Error != DefaultError)
            {
                settings["error"] = Error;
            }

            if (InvalidSelection != DefaultInvalidSelection)
            {
                settings["invalidSelection"] = InvalidSelection;
            }

            if (PromptPlaceholder != DefaultPromptPlaceholder)
            {
                settings["promptPlaceholder"] = PromptPlaceholder;
            }

            return settings;
        }
    }
}
