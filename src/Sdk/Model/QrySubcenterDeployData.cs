using System;
using HSUF.TCP.Core.Business.Model;
using System.Runtime.InteropServices;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// Strings are inline buffers whose SizeConst includes the null, so FundAccount keeps 18
    /// characters and ExchangeType 4. Longer input is truncated.
    /// </summary>
    public struct QrySubcenterDeployData
    {
        /// <summary>
        /// 资金账号 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        /// <summary>
        /// 交易所代码 0--上海A股 1--上海B股 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;

        /// <summary>
        /// 交易单元ID NO
        /// </summary>
        public Int32 UftSysnodeID;

        /// <summary>
        /// 系统编号 NO
        /// </summary>
        public Int32 SystemNo;

        /// <summary>
        /// 配资系数 0.0~1.0 NO
        /// </summary>
        public double TransRate;

        /// <summary>
        /// 允许委托的交易所 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2000)]
        public string EnExchangeType;

        /// <summary>
        /// 是否启用 NO
        /// </summary>
        public char EnableStatus;

        /// <summary>
        /// 备注 NO
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2000)]
        public string Remark;

        /// <summary>
        /// Int64 is placed on an 8-byte boundary, so this field follows Remark after alignment
        /// padding.
        /// </summary>
        public Int64 PositionStr;
    }
}
