/*
 * Sets a tile layout's reorder options by writing ClickMoveClick straight into the settings object
 * it was given, returning itself so calls can be chained.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
	public class TileLayoutReorderableSettingsBuilder : IHideObjectMembers
	{
		private readonly TileLayoutReorderableSettings container;

		public TileLayoutReorderableSettingsBuilder(TileLayoutReorderableSettings settings)
		{
			container = settings;
		}

		public TileLayoutReorderableSettingsBuilder ClickMoveClick(bool value)
		{
			container.ClickMoveClick = value;
			return this;
		}

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
