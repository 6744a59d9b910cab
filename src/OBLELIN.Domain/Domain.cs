using System.Windows.Controls;

namespace OBLELIN.Domain
{
    /// <summary>
    /// 程序集入口信息
    /// </summary>
    public static class AssemblyEntry
    {
        /// <summary>
        /// 系统编号（登录时设置）
        /// </summary>
        public static string systemNo;
    }

    /// <summary>
    /// OBLELIN 上下文
    /// </summary>
    public static class OBLELINContext
    {
        /// <summary>
        /// 主机 T2 令牌（登录时设置）
        /// </summary>
        public static long UToken { get; set; }

        /// <summary>
        /// 备机 T2 令牌（登录时设置）
        /// </summary>
        public static long SALVEUToken { get; set; }
    }
}

namespace OBLELIN.Domain.Services
{
    /// <summary>
    /// 备机信息
    /// </summary>
    public static class SvaleInfoServer
    {
        /// <summary>
        /// 备机 TCP 令牌（登录时设置）
        /// </summary>
        public static uint SlaveToken { get; set; }
    }
}

namespace OBLELIN.Domain.Control
{
    /// <summary>
    /// 查询输入框
    /// </summary>
    public class OblelinSearchCacheBox : TextBox
    {
    }
}
