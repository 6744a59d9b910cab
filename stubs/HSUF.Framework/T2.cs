// 替身：宿主外壳 HSUCF/HSUF 框架的 T2 通讯与调用（HSUCF.Communication、HSUF.Wpf.Core.Sdk、HSUF.Wpf.Core.Threading），
// 只含插件调用的成员。柜台后台本身不在此：ApiHandler 把请求交给构造时给出的 IT2Connection（见 stubs/UftServer）。
using System;
using System.Collections.Generic;
using System.Threading;
using HSUCF.Communication;

namespace HSUCF.Communication
{
    /// <summary>
    /// T2 字段类型
    /// </summary>
    public static class T2FieldTypes
    {
        public const sbyte GENERAL_INTEGER = (sbyte)'I';
        public const sbyte GENERAL_CHAR = (sbyte)'S';
        public const sbyte GENERAL_NUMERIC = (sbyte)'F';
    }

    /// <summary>
    /// T2 请求打包器
    /// </summary>
    public interface IT2Packer
    {
        void AddField(string name, sbyte type, object value);

        void AddField(string name, sbyte type, int width, object value);
    }

    /// <summary>
    /// T2 结果集：游标停在当前行
    /// </summary>
    public interface IT2ResultSet
    {
        int RowCount { get; }

        string GetStr(string name);

        int GetInt(string name);

        long GetInt64(string name);

        double GetDouble(string name);

        char GetChar(string name);

        void Next();
    }

    /// <summary>
    /// T2 应答解包器
    /// </summary>
    public interface IT2UnPacker : IT2ResultSet
    {
    }

    /// <summary>
    /// T2 后台连接：发送功能号与字段，收回应答
    /// </summary>
    public interface IT2Connection
    {
        T2UnPacker SendReceive(int functionNo, T2Packer packer, int timeout);
    }

    /// <summary>
    /// 按字段名存放请求字段
    /// </summary>
    public class T2Packer : IT2Packer
    {
        public T2Packer()
        {
            Fields = new Dictionary<string, object>();
        }

        public Dictionary<string, object> Fields { get; private set; }

        public void AddField(string name, sbyte type, object value)
        {
            Fields[name] = value;
        }

        public void AddField(string name, sbyte type, int width, object value)
        {
            Fields[name] = value;
        }
    }

    /// <summary>
    /// 应答的各行；ErrorNo 非 0 时为出错应答
    /// </summary>
    public class T2UnPacker : IT2UnPacker
    {
        private readonly List<Dictionary<string, object>> _rows;
        private int _current;

        public T2UnPacker(List<Dictionary<string, object>> rows)
        {
            _rows = rows;
        }

        public T2UnPacker(int errorNo, string errorInfo) : this(new List<Dictionary<string, object>>())
        {
            ErrorNo = errorNo;
            ErrorInfo = errorInfo;
        }

        public int ErrorNo { get; private set; }

        public string ErrorInfo { get; private set; }

        public int RowCount
        {
            get { return _rows.Count; }
        }

        private object Get(string name)
        {
            object value = null;
            if (_current < _rows.Count)
                _rows[_current].TryGetValue(name, out value);
            return value is DBNull ? null : value;
        }

        public string GetStr(string name)
        {
            return Convert.ToString(Get(name));
        }

        public int GetInt(string name)
        {
            return Convert.ToInt32(Get(name));
        }

        public long GetInt64(string name)
        {
            return Convert.ToInt64(Get(name));
        }

        public double GetDouble(string name)
        {
            return Convert.ToDouble(Get(name));
        }

        public char GetChar(string name)
        {
            var value = GetStr(name);
            return value.Length > 0 ? value[0] : '\0';
        }

        public void Next()
        {
            _current++;
        }
    }
}

namespace HSUF.Wpf.Core.Sdk
{
    /// <summary>
    /// T2 应答
    /// </summary>
    public interface IResponse
    {
        void Parser(IT2UnPacker unpacker);

        void Parser(object o);
    }

    /// <summary>
    /// T2 请求
    /// </summary>
    public interface IRequest<T> where T : IResponse
    {
        int FunctionNo { get; }

        void InitParams(IT2Packer packer);
    }

    /// <summary>
    /// T2 调用：打包、发送、解析
    /// </summary>
    public class ApiHandler
    {
        private readonly IT2Connection _connection;

        public ApiHandler(IT2Connection connection)
        {
            _connection = connection;
        }

        public T Execute<T>(IRequest<T> request, int timeout = 10000, int systemNo = -1, int branchNo = -1, int companyNo = -1, int subSystemNo = -1, int packetType = 0) where T : IResponse, new()
        {
            var packer = new T2Packer();
            request.InitParams(packer);
            var unpacker = _connection.SendReceive(request.FunctionNo, packer, timeout);
            if (unpacker.ErrorNo != 0)
                throw new ApplicationException(unpacker.ErrorInfo);
            var response = new T();
            response.Parser(unpacker);
            return response;
        }
    }
}

namespace HSUF.Wpf.Core.Threading
{
    /// <summary>
    /// 命令结果：出错时 IsError 为真，ErrorMessage 为原因
    /// </summary>
    public interface IWorkResult<T>
    {
        T Result { get; }

        bool IsError { get; }

        string ErrorMessage { get; }
    }

    public class WorkResult<T> : IWorkResult<T>
    {
        public T Result { get; set; }

        public bool IsError { get; set; }

        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 带回调的命令
    /// </summary>
    public interface IWorkCommand<TRequest, TResult>
    {
        void Execute(TRequest request, Action<IWorkResult<TResult>> callback);

        void ExecuteSync(TRequest request, Action<IWorkResult<TResult>> callback);
    }

    /// <summary>
    /// Execute 在线程池上执行，回调回到调用方的同步上下文；ExecuteSync 在当前线程执行并回调
    /// </summary>
    public class WorkCommand<TRequest, TResult> : IWorkCommand<TRequest, TResult>
    {
        private readonly Func<TRequest, TResult> _work;

        public WorkCommand(Func<TRequest, TResult> work)
        {
            _work = work;
        }

        public void Execute(TRequest request, Action<IWorkResult<TResult>> callback)
        {
            var context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(s =>
            {
                var result = Run(request);
                if (context == null)
                    callback(result);
                else
                    context.Post(o => callback(result), null);
            });
        }

        public void ExecuteSync(TRequest request, Action<IWorkResult<TResult>> callback)
        {
            callback(Run(request));
        }

        private IWorkResult<TResult> Run(TRequest request)
        {
            try
            {
                return new WorkResult<TResult> { Result = _work(request) };
            }
            catch (Exception ex)
            {
                return new WorkResult<TResult> { IsError = true, ErrorMessage = ex.Message };
            }
        }
    }
}
