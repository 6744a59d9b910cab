// 替身：DotNetDBF 包的 NativeDbType（本机的包源不提供该包），只含插件用到的两种字段类型。
namespace DotNetDBF
{
    /// <summary>
    /// DBF 字段类型
    /// </summary>
    public enum NativeDbType : byte
    {
        Char = (byte)'C',
        Number = (byte)'N'
    }
}
