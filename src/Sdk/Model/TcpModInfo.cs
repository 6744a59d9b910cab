/*
 * Holds only the shared message header, with no fields after it.
 */
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct TcpModInfo
    {
        public TcpMsgHeader Header;
    }
}
