namespace Mimetia.Core
{
    /// <summary>
    /// 普通会员实体
    /// </summary>
    public class UserInfo
    {
        public UserInfo() { }

        /// <summary>
        /// 会员ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 登录帐号
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string UserPass { get; set; }
        /// <summary>
        /// 密码提示问题
        /// </summary>
        public string Question { get; set; }
        /// <summary>
        /// 提示答案
        /// </summary>
        public string Answer { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 性别:1男
        /// </summary>
        public byte Sex { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// 登录次数
        /// </summary>
        public int LoginNum { get; set; }
    }
}
