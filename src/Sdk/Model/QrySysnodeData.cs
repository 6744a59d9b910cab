using System;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// These strings carry no MarshalAs size, so they are not fixed inline buffers like those in
    /// the other models.
    /// </summary>
    public struct QrySysnodeData
    {
        /// <summary>
        ///交易单元编号
        /// </summary>
        public int SysnodeID;
        /// <summary>
        ///交易单元名称
        /// </summary>
        public String SysnodeName;
        /// <summary>
        ///节点类型0-Front 1-UFT
        /// </summary>
        public int NodeType;
        /// <summary>
        /// 系统版本
        /// </summary>
        public String SysnodeVersion;
    }
}
