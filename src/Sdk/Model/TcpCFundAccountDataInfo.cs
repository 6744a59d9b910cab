/*
 * Places the fund-account block, which carries its own business header, behind the outer
 * TcpMsgHeader to form one complete response structure.
 */
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct TcpCFundAccountDataInfo
    {
        /// <summary>
        /// 响应上行数据包
        /// </summary>
        public TcpMsgHeader Header;

        /// <summary>
        /// 资金账号信息
        /// </summary>
        public CFundAccountDataBizHeaderAndData TcpBizHeaderAndData;
    }
}
