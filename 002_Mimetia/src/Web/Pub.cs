/*
 * Reads the Jalrirex_WebName app setting once into the static read-only WebName.
 */
using System.Configuration;

namespace Mimetia.Web
{
	/// <summary>
	/// Pub 的摘要说明。
	/// </summary>
	public class Pub
	{
		public static readonly string WebName = ConfigurationSettings.AppSettings["Jalrirex_WebName"];
		public Pub()
		{
		}
	}
}
