/*
 * Groups a BizRspHeader with one QrySysnodeData record, and declaration order places the header
 * before the node data.
 */
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct QrySysnodeDataBizHeaderAndDat
    {
        /// <summary>
        /// 响应报文头
        /// </summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// 交易单元信息
        /// </summary>
        public QrySysnodeData QrySysnodeID;

    }
}
