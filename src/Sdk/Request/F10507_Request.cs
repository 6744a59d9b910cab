/*
 * Request holding two headers, an account string and a count, laid out in field order.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public struct F10507_Request : ITcpRequest<F10507_Response>
    {
        public TcpMsgHeader header;

        public BizReqHeader BizReq;

        /// <summary>
        /// Only 18 characters fit; the 19th slot holds the null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        public int TotalAction;
    }
}
