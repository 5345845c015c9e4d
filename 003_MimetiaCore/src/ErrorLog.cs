using System.Web;

namespace Mimetia.Core
{
	/// <summary>
	/// 保存错误信息 类摘要。
	/// </summary>
	public class ErrorLog
	{
		/// <summary>
		/// Has no members or state besides this constructor.
		/// </summary>
		public ErrorLog()
		{
		}
	}
}
