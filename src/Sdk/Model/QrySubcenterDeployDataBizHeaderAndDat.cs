/*
 * Groups a BizRspHeader with a single QrySubcenterDeployData record, with the header declared
 * ahead of the data.
 */
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct QrySubcenterDeployDataBizHeaderAndDat
    {
        /// <summary>
        /// 响应报文头
        /// </summary>
        public BizRspHeader BizHeader;

        public QrySubcenterDeployData SubcenterDeployData;
    }
}
