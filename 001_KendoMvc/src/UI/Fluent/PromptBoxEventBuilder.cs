/*
 * Records client-side event handlers for a PromptBox. Each method calls the base EventBuilder's
 * Handler with a fixed event name and the caller's handler string, then returns the builder for
 * chaining. The dictionary it works on comes in through the constructor; PromptBoxBuilder.Events
 * passes the widget's Component.Events.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    public class PromptBoxEventBuilder : EventBuilder
    {
        public PromptBoxEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

		/// <summary>
		/// The handler string is passed on unchanged with no null or empty check. For example,
		/// Blur("onBlur") calls Handler("blur", "onBlur").
		/// </summary>
		public PromptBoxEventBuilder Blur(string handler)
		{
			Handler("blur", handler);

            return this;
		}

		public PromptBoxEventBuilder Focus(string handler)
		{
			Handler("focus", handler);

            return this;
		}

		public PromptBoxEventBuilder Input(string handler)
		{
			Handler("input", handler);

            return this;
		}

		public PromptBoxEventBuilder InputBlur(string handler)
		{
			Handler("inputBlur", handler);

            return this;
		}

		public PromptBoxEventBuilder InputFocus(string handler)
		{
			Handler("inputFocus", handler);

            return this;
		}

		public PromptBoxEventBuilder ValueChange(string handler)
		{
			Handler("valueChange", handler);

            return this;
		}

		public PromptBoxEventBuilder MultilineStateChange(string handler)
		{
			Handler("multilineStateChange", handler);

            return this;
		}

		public PromptBoxEventBuilder FileRemove(string handler)
		{
			Handler("fileRemove", handler);

            return this;
		}

		public PromptBoxEventBuilder FileSelect(string handler)
		{
			Handler("fileSelect", handler);

            return this;
		}

		public PromptBoxEventBuilder PromptAction(string handler)
		{
			Handler("promptAction", handler);

            return this;
		}

		public PromptBoxEventBuilder SpeechToTextClick(string handler)
		{
			Handler("speechToTextClick", handler);

            return this;
		}

		public PromptBoxEventBuilder SpeechToTextEnd(string handler)
		{
			Handler("speechToTextEnd", handler);

            return this;
		}

		public PromptBoxEventBuilder SpeechToTextError(string handler)
		{
			Handler("speechToTextError", handler);

            return this;
		}

		public PromptBoxEventBuilder SpeechToTextResult(string handler)
		{
			Handler("speechToTextResult", handler);

            return this;
		}

		public PromptBoxEventBuilder SpeechToTextStart(string handler)
		{
			Handler("speechToTextStart", handler);

            return this;
		}

		/// <summary>
		/// The key keeps its prefix as "kendoKeydown". In every other method here, the key is the
		/// method name in camelCase.
		/// </summary>
		public PromptBoxEventBuilder KendoKeydown(string handler)
		{
			Handler("kendoKeydown", handler);

            return this;
		}
    }
}
