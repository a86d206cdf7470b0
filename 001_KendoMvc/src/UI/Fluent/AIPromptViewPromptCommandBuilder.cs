/*
 * Fills in one prompt command object passed in by the caller. Each method writes straight onto
 * that shared instance and returns the same builder, so calls chain. Nested settings are reached
 * by invoking a caller-supplied delegate at once with a builder over the command's icon settings
 * or item list.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System;
	using System.IO;

	public class AIPromptViewPromptCommandBuilder : IHideObjectMembers
	{
		private readonly AIPromptViewPromptCommand container;

		public AIPromptViewPromptCommandBuilder(AIPromptViewPromptCommand settings)
		{
			container = settings;
		}

		public AIPromptViewPromptCommandBuilder Id(string value)
		{
			container.Id = value;

			return this;
		}

		public AIPromptViewPromptCommandBuilder Text(string value)
		{
			container.Text = value;

			return this;
		}

		public AIPromptViewPromptCommandBuilder Icon(string icon)
		{
			container.Icon = icon;

			return this;
		}

		/// <summary>
		/// Writes to IconSettings, not to the Icon string that the overload above sets; a null
		/// configurator throws before anything is returned.
		/// </summary>
		public AIPromptViewPromptCommandBuilder Icon(Action<AIPromptViewPromptCommandIconSettingsBuilder> configurator)
		{
			configurator(new AIPromptViewPromptCommandIconSettingsBuilder(container.IconSettings));

			return this;
		}

		public AIPromptViewPromptCommandBuilder Items(Action<AIPromptViewPromptCommandFactory> configurator)
		{
			configurator(new AIPromptViewPromptCommandFactory(container.Items));

			return this;
		}
	}
}
