/*
 * Returns fixed text from About; instances hold no state and the constructor does nothing.
 */
using System;



namespace Mimetia.Core
{
	/// <summary>
	/// Version 的摘要说明。
	/// </summary>
	public class Version
	{
		public Version()
		{
		}
        public static string About()
        {
            return "百姓房产中介系系v5.6 Build 20091006";
        }
	}
}
