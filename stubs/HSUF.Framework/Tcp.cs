// 替身：宿主外壳 HSUF 框架的 TCP 通讯（HSUF.TCP.Core.*），只含插件调用的成员。
// 报文为按结构体顺序排布的字节；柜台后台本身不在此：TcpApiHandler 把报文交给构造时给出的 ITcpConnection（见 stubs/UftServer）。
using System;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;
using HSUF.Wpf.Core.Threading;

namespace HSUF.TCP.Core.Business.Model
{
    /// <summary>
    /// 报文头
    /// </summary>
    public struct TcpMsgHeader
    {
        /// <summary>
        /// 报文长度
        /// </summary>
        public uint uMsgLen;
        /// <summary>
        /// 功能号
        /// </summary>
        public uint uFuncNo;
        /// <summary>
        /// 消息类型（主机 2 / 备机 34）
        /// </summary>
        public byte uMsgType;
        /// <summary>
        /// 出错标志：非 0 时整个应答为 TcpError
        /// </summary>
        public byte uErrorFlag;
        /// <summary>
        /// 登录令牌
        /// </summary>
        public uint uToken;
    }

    /// <summary>
    /// 业务请求头（分页）
    /// </summary>
    public struct BizReqHeader
    {
        /// <summary>
        /// 从此定位串之后开始
        /// </summary>
        public long szPositionSequenceNumber;
        /// <summary>
        /// 请求条数
        /// </summary>
        public ushort uRequestNumber;
    }

    /// <summary>
    /// 业务应答头
    /// </summary>
    public struct BizRspHeader
    {
        /// <summary>
        /// 其后的结构体个数
        /// </summary>
        public ushort uResponseStructCount;
        /// <summary>
        /// 最后一条的定位串
        /// </summary>
        public long szPositionSequenceNumber;
        /// <summary>
        /// 标志
        /// </summary>
        public sbyte uFlags;
    }

    /// <summary>
    /// 出错应答
    /// </summary>
    public struct TcpError
    {
        public TcpMsgHeader Header;

        public int ErrorNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ErrorMessage;
    }

    /// <summary>
    /// 登录得到的令牌
    /// </summary>
    public static class TcpToken
    {
        public static TcpMsgHeader Head;
    }
}

namespace HSUF.TCP.Core.Utility
{
    /// <summary>
    /// 结构体与字节的转换
    /// </summary>
    public static class StructUtil
    {
        public static T BytesToStruct<T>(byte[] ar) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            if (ar == null || ar.Length < size)
                throw new ArgumentException("报文长度不足");
            IntPtr buf = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(ar, 0, buf, size);
                return (T)Marshal.PtrToStructure(buf, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(buf);
            }
        }

        public static byte[] StructToBytes(object o)
        {
            int size = Marshal.SizeOf(o);
            byte[] ar = new byte[size];
            IntPtr buf = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(o, buf, false);
                Marshal.Copy(buf, ar, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(buf);
            }
            return ar;
        }

        /// <summary>
        /// 报文长度
        /// </summary>
        public static uint EncryptionLength<T>(T o) where T : struct
        {
            return (uint)Marshal.SizeOf(typeof(T));
        }
    }
}

namespace HSUF.TCP.Core.Sdk
{
    /// <summary>
    /// TCP 应答基类
    /// </summary>
    public abstract class TcpBaseResponse
    {
        public bool IsError { get; private set; }

        public int ErrorNo { get; private set; }

        public string ErrorMessage { get; private set; }

        public abstract void Parser(byte[] ar);

        /// <summary>
        /// 按报文头判断是否出错；报文不完整时 IsError 为真而 ErrorNo 为 0
        /// </summary>
        protected void SetIsErrorAndErrorMessage(byte[] ar)
        {
            if (ar == null || ar.Length < Marshal.SizeOf(typeof(TcpMsgHeader)))
            {
                IsError = true;
                ErrorMessage = "应答报文不完整";
                return;
            }
            if (StructUtil.BytesToStruct<TcpMsgHeader>(ar).uErrorFlag == 0)
                return;
            var error = StructUtil.BytesToStruct<TcpError>(ar);
            IsError = true;
            ErrorNo = error.ErrorNo;
            ErrorMessage = error.ErrorMessage;
        }

        protected byte[] FilterMsgHeader(byte[] ar)
        {
            return Skip(ar, Marshal.SizeOf(typeof(TcpMsgHeader)));
        }

        protected byte[] FilterBizHeader<T>(byte[] ar, T header) where T : struct
        {
            return Skip(ar, Marshal.SizeOf(typeof(T)));
        }

        private static byte[] Skip(byte[] ar, int size)
        {
            byte[] rest = new byte[ar.Length - size];
            Array.Copy(ar, size, rest, 0, rest.Length);
            return rest;
        }
    }

    /// <summary>
    /// TCP 请求（结构体）
    /// </summary>
    public interface ITcpRequest<T> where T : TcpBaseResponse
    {
    }

    /// <summary>
    /// TCP 后台连接：发送请求报文，收回应答报文
    /// </summary>
    public interface ITcpConnection
    {
        byte[] SendReceive(byte[] request, int timeout);
    }

    /// <summary>
    /// TCP 调用：结构体转报文、发送、解析
    /// </summary>
    public class TcpApiHandler
    {
        private readonly ITcpConnection _connection;

        public TcpApiHandler(ITcpConnection connection)
        {
            _connection = connection;
        }

        public T Execute<T>(ITcpRequest<T> request, int timeout, int retryTimes) where T : TcpBaseResponse, new()
        {
            var response = new T();
            response.Parser(_connection.SendReceive(StructUtil.StructToBytes(request), timeout));
            return response;
        }
    }
}

namespace HSUF.TCP.Core.Working
{
    public interface ITcpWorkCommand<TRequest, TResponse> : IWorkCommand<TRequest, TResponse>
    {
    }

    /// <summary>
    /// TCP 命令：与 WorkCommand 相同
    /// </summary>
    public class TcpWorkCommand<TRequest, TResponse> : WorkCommand<TRequest, TResponse>, ITcpWorkCommand<TRequest, TResponse>
    {
        public TcpWorkCommand(Func<TRequest, TResponse> work) : base(work)
        {
        }
    }
}
