using System;

namespace module0
{
	public class GlobalParam
	{
		/// <summary>The name of the user running the program.</summary>
		public static string getUserName()
		{
			return Environment.UserName;
		}
	}
}
