/*
 * Combines a BizRspHeader with one CFundAccountData record, and field order places the header
 * first.
 */
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct CFundAccountDataBizHeaderAndData
    {
        /// <summary>
        /// 响应报文头
        /// </summary>
        public BizRspHeader BizHeader;

        public CFundAccountData CFundAccountData;
    }
}
