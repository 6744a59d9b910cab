/*
 * Exposes each request/response pair as a command object. TCP variants go through the handler
 * given to the constructor, and T2 variants go through the static HsufContext.ApiHandler. Reading
 * a property only builds a new command around a delegate, and no request is sent until the caller
 * executes that command. A TCP delegate writes the request's length into its own header, calls
 * Execute, and returns one typed member of the result. A T2 delegate calls Execute and returns
 * either a single Info record or the InfoList of rows. Beyond the two stored handlers the class
 * holds no state.
 */
using HSUF.TCP.Core.Business.Model;
using System;
using System.Collections.Generic;
using HSUF.Framework;
using HSUF.Wpf.Core.Threading;
using OBLELIN.SubcenterDeploy.Sdk.Model;
using OBLELIN.SubcenterDeploy.Sdk.Request;
using OBLELIN.SubcenterDeploy.Sdk.Response;
using HSUF.TCP.Core.Working;

namespace OBLELIN.SubcenterDeploy.Sdk.Command
{
    /// <summary>
    /// 命令管理类
    /// </summary>
    public class CommandManager
    {
        private HSUF.Wpf.Core.Sdk.ApiHandler apiHandle;
        /// <summary>
        /// Every ITcpWorkCommand built below sends through this handler. The constructor stores it
        /// without checks, so a null handler shows up only when such a command runs.
        /// </summary>
        private HSUF.TCP.Core.Sdk.TcpApiHandler tcpApiHandler;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="apiHandle"></param>
        /// <param name="tcpApiHandler"></param>
        public CommandManager(HSUF.Wpf.Core.Sdk.ApiHandler apiHandle, HSUF.TCP.Core.Sdk.TcpApiHandler tcpApiHandler)
        {
            this.apiHandle = apiHandle;
            this.tcpApiHandler = tcpApiHandler;
        }
        #region Tcp命令

        #region 添加资金分配设置
        /// <summary>
        /// Each read of this getter allocates a fresh TcpWorkCommand. Callers that keep the
        /// returned object reuse one delegate, while repeated reads create new ones; every command
        /// property here behaves this way.
        /// </summary>
        public ITcpWorkCommand<F110269_Request, F110269_Response> AddFundDistributeSettingCommand
        {
            get
            {
                return new TcpWorkCommand<F110269_Request, F110269_Response>((o) =>
                {
                    // The length is computed from the filled-in request and written into that
                    // request's own header before Execute sends it. Setting it afterwards would
                    // transmit the old value, so the caller must finish filling o before executing
                    // the command.
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    // Only the F110269Response member of the handler's result reaches the caller.
                    // The 10000 and 10 arguments are the same ones the other fund-distribution TCP
                    // commands pass.
                    return tcpApiHandler.Execute<F110269_Response>(o, 10000, 10).F110269Response;
                });
            }
        } 
        #endregion
        #region 删除资金分配设置
        public ITcpWorkCommand<F110270_Request, F110270_Response> DelFundDistributeSettingCommand
        {
            get
            {
                return new TcpWorkCommand<F110270_Request, F110270_Response>((o) =>
                {
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    return tcpApiHandler.Execute<F110270_Response>(o, 10000, 10).F110270Response;
                });
            }
        }
        #endregion
        #region 查询资金分配设置
        public ITcpWorkCommand<F110271_Request, F110271_Response> QueryFundDistributeSettingCommand
        {
            get
            {
                return new TcpWorkCommand<F110271_Request, F110271_Response>((o) =>
                {
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    return tcpApiHandler.Execute<F110271_Response>(o, 10000, 10).F110271Response;
                });
            }
        }
        #endregion
        #region 修改资金分配设置
        public ITcpWorkCommand<F110272_Request, F110272_Response> ModFundDistributeSettingCommand
        {
            get
            {
                return new TcpWorkCommand<F110272_Request, F110272_Response>((o) =>
                {
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    return tcpApiHandler.Execute<F110272_Response>(o, 10000, 10).F110272Response;
                });
            }
        }
        #endregion
        #region 查询单元节点信息
        public ITcpWorkCommand<F110273_Request, F110273_Response> QuerySysnodeDataCommand
        {
            get
            {
                return new TcpWorkCommand<F110273_Request, F110273_Response>((o) =>
                {
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    // This follows the same stamp-length-then-execute sequence as the TCP commands
                    // above, and only the request and response types differ.
                    return tcpApiHandler.Execute<F110273_Response>(o, 10000, 10).F110273Response;
                });
            }
        } 
        #endregion

        #endregion

        #region T2命令
        #region 添加资金分配设置
        /// <summary>
        /// Unlike the TCP commands, this delegate calls the static HsufContext.ApiHandler rather
        /// than a constructor handler. It passes only the request and returns just the Info_110269
        /// record from the response.
        /// </summary>
        public IWorkCommand<Request_110269, Info_110269> T2_F110269_Command
        {
            get
            {
                return new WorkCommand<Request_110269, Info_110269>(o => HsufContext.ApiHandler.Execute<Response_110269>(o).Info_110269);
            }
        } 
        #endregion
        #region 删除资金分配设置
        public IWorkCommand<Request_110270, Info_110270> T2_F110270_Command
        {
            get
            {
                return new WorkCommand<Request_110270, Info_110270>(o => HsufContext.ApiHandler.Execute<Response_110270>(o).Info_110270);
            }
        }
        #endregion
        #region 查询资金分配设置
        /// <summary>
        /// This query returns the response's InfoList, so several matching rows reach the caller as
        /// one List instead of a single Info record.
        /// </summary>
        public IWorkCommand<Request_110271, List<Info_110271>> T2_F110271_Command
        {
            get
            {
                return new WorkCommand<Request_110271, List<Info_110271>>((o) =>
                {
                    return HsufContext.ApiHandler.Execute<Response_110271>(o).InfoList;
                });
            }
        }
        #endregion
        #region 修改资金分配设置
        public IWorkCommand<Request_110272, Info_110272> T2_F110272_Command
        {
            get
            {
                return new WorkCommand<Request_110272, Info_110272>(o => HsufContext.ApiHandler.Execute<Response_110272>(o).Info_110272);
            }
        }
        #endregion
        #region 获取T2系统信息
        /// <summary>
        /// This TCP request passes 20000 as its second Execute argument, where the other TCP
        /// commands in this class pass 10000.
        /// </summary>
        public ITcpWorkCommand<F10017_Request, F10017_Response> GetSysinfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10017_Request, F10017_Response>((o) =>
                {
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    return tcpApiHandler.Execute<F10017_Response>(o, 20000, 10).F10017Response;
                });
            }
        }
        #endregion
        #region 获取T2系统信息
        public IWorkCommand<T2_F10017_Request, T2_F10017_Info> T2_F10017_Command
        {
            get
            {
                // Domain.AssemblyEntry.systemNo is converted inside the delegate, so its value is
                // read and converted on each execution rather than when the property is read.
                return new WorkCommand<T2_F10017_Request, T2_F10017_Info>(o => HsufContext.ApiHandler.Execute<T2_F10017_Response>(o, 10000, Convert.ToInt32(Domain.AssemblyEntry.systemNo)).T2_F10017_Info);
            }
        }
        #endregion
        #region 查询单元节点
        public IWorkCommand<Request_110273, List<Info_110273>> T2_F110273_Command
        {
            get
            {
                return new WorkCommand<Request_110273, List<Info_110273>>((o) =>
                {
                    return HsufContext.ApiHandler.Execute<Response_110273>(o).InfoList;
                });
            }
        }
        #endregion
        #region 基础查询（柜台）

        /// <summary>
        /// This TCP command passes 20 as the third Execute argument, where the other TCP commands
        /// pass 10.
        /// </summary>
        public ITcpWorkCommand<F10507_Request, F10507_Response> CFundAccountDataCommand
        {
            get
            {
                return new TcpWorkCommand<F10507_Request, F10507_Response>((o) =>
                {
                    o.header.uMsgLen = HSUF.TCP.Core.Utility.StructUtil.EncryptionLength(o);
                    return tcpApiHandler.Execute<F10507_Response>(o, 10000, 20).F10507Response;
                });
            }
        }

        public IWorkCommand<Request_10507, List<Info_10507>> T2_F10507_Command
        {
            get
            {
                return new WorkCommand<Request_10507, List<Info_10507>>((o) =>
                {
                    // The call uses the same 10000 and converted system number as
                    // T2_F10017_Command, plus trailing -1, -1, -1, 1 arguments that no other
                    // command here passes. The resulting InfoList is returned unchanged.
                    return HsufContext.ApiHandler.Execute<Response_10507>(o, 10000, Convert.ToInt32(Domain.AssemblyEntry.systemNo), -1, -1, -1, 1).InfoList;
                });
            }
        }

        #endregion 
        #endregion
    }
}
