/*
 * Request made of a bare message header, paired with F10017_Response through its interface.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public struct F10017_Request : ITcpRequest<F10017_Response>
    {
        public TcpMsgHeader header;
    }
}
