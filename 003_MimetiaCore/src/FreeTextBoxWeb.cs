/*
 * Declares an empty public class; its parameterless constructor does nothing and it has no other
 * members.
 */
using System.Web;
using System.Runtime.Serialization.Formatters.Binary;

namespace Mimetia.Core
{
    /// <summary>
    /// FreeTextBoxWeb 的摘要说明。
    /// </summary>
    public class FreeTextBoxWeb
    {
        public FreeTextBoxWeb()
        {
        }
    }
}
