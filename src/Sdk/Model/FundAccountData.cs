using System;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// Fixed-size account record. Six Int32 take 24 bytes, the ByValTStr buffers 286, the six char
    /// flags 6 and pad1 4, giving 320 bytes with every string inline. ByValTStr SizeConst counts
    /// the terminating null, so ClientId and FundAccount hold at most 18 characters. Longer values
    /// are truncated when marshaled. Changing any SizeConst or field order shifts every later
    /// field.
    /// </summary>
    public struct FundAccountData
    {
        /// <summary>
        /// 营业部标识 NO
        /// </summary>
        public Int32 BranchNo;
        /// <summary>
        /// 组别 NO
        /// </summary>
        public Int32 ClientGroup;
        /// <summary>
        /// 机房编号 NO
        /// </summary>
        public Int32 RoomCode;
        /// <summary>
        ///交易单元ID NO
        /// </summary>
        public Int32 SysnodeId;
        /// <summary>
        /// UFT节点编码 NO
        /// </summary>
        public Int32 UftSysnodeId;
        /// <summary>
        /// 委托序号 NO
        /// </summary>
        public Int32 OrderNo;
        /// <summary>
        /// 客户号 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string ClientId;
        /// <summary>
        /// 客户名称 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public string ClientName;

        /// <summary>
        /// 资金帐户 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;
        /// <summary>
        /// 盈亏标识 NO
        /// </summary>
        public char ProfitFlag;
        /// <summary>
        /// 机构标识 NO
        /// </summary>
        public char  OrganFlag;
        /// <summary>
        /// 资产性质 NO
        /// </summary>
        public char AssetProp;
        /// <summary>
        /// 密码 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string  Password;
        /// <summary>
        /// 证件类型
        /// </summary>
        public char IdKind;
        /// <summary>
        /// 证件编号 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string IdNo;
        /// <summary>
        /// 资金账户状态 NO
        /// </summary>
        public char FundacctStatus;
        /// <summary>
        /// 业务类型 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string EnEntrustWay;
        /// <summary>
        /// 资金账户权限 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string ClientRights;
        /// <summary>
        /// 单线程标志 NO
        /// </summary>
        public char SingleThreadFlag;
        /// <summary>
        /// 填充1
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string pad1;
    }
}
