/*
 * Lists the database kinds the code can target, each with a fixed numeric value.
 */
namespace Mimetia.Core
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DbType
    {
        Access = 0,
        SQLServer = 1,
        Oracle = 2
    }
}
