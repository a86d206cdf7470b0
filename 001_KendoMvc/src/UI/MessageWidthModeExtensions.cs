namespace Kendo.Mvc.UI
{
	using Kendo.Mvc.Infrastructure;
	
	internal static class MessageWidthModeExtensions
	{
		
		/// <exclude />
		internal static string Serialize(this MessageWidthMode? value)
		{
			switch (value) {
				case MessageWidthMode.Standard:
					return "standard";
				case MessageWidthMode.Full:
					return "full";
			}
			
			return value.ToString();
		}
		
		/// <exclude />
		internal static string Serialize(this MessageWidthMode value)
		{
					return Serialize((MessageWidthMode?)value);
		}
	}
}
