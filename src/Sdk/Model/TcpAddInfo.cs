/*
 * A TCP response shape consisting only of the message header.
 */
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct TcpAddInfo
    {
        /// <summary>
        /// 响应包头
        /// </summary>
        public TcpMsgHeader Header;
    }
}
