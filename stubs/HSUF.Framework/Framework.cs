// 替身：宿主外壳 HSUF 框架的上下文、配置与特性（HSUF.Framework 及 Models 命名空间），只含插件调用的成员。
// 登录不在此重建：HsufContext 的各项由宿主（见 example/）在登录时设置。
using System;
using System.Diagnostics;
using DotNetDBF;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;

namespace HSUF.Framework
{
    /// <summary>
    /// 请求通道
    /// </summary>
    public enum RequestMode
    {
        Tcp,
        Web
    }

    /// <summary>
    /// 客户端配置
    /// </summary>
    public static class AppConfig
    {
        public static RequestMode RequestMode { get; set; }
    }

    /// <summary>
    /// 当前操作员
    /// </summary>
    public class OperatorInfo
    {
        public string OperatorNo { get; set; }

        public int OperatorBranch { get; set; }
    }

    /// <summary>
    /// 外壳上下文：登录后由宿主设置
    /// </summary>
    public static class HsufContext
    {
        public static ApiHandler ApiHandler { get; set; }

        public static TcpApiHandler TcpApiHandler { get; set; }

        public static OperatorInfo CurrOpeartor { get; set; }
    }

    /// <summary>
    /// 日志
    /// </summary>
    public static class UcfContext
    {
        public static void LogError(string message, Exception ex)
        {
            Trace.TraceError(ex == null ? message : message + ex);
        }
    }

    /// <summary>
    /// 导出 DBF 时的字段描述
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DBFFieldAttribute : Attribute
    {
        public DBFFieldAttribute(string name, NativeDbType type, int length, int decimalCount)
        {
            Name = name;
            Type = type;
            Length = length;
            DecimalCount = decimalCount;
        }

        public string Name { get; private set; }

        public NativeDbType Type { get; private set; }

        public int Length { get; private set; }

        public int DecimalCount { get; private set; }
    }
}

namespace HSUF.Framework.Models
{
    /// <summary>
    /// 名称-值对
    /// </summary>
    public class NameValue
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}

namespace HSUF.Framework.Models.Attributies
{
    /// <summary>
    /// 导出时的列标题
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LabelItemAttribute : Attribute
    {
        public LabelItemAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; private set; }
    }
}
