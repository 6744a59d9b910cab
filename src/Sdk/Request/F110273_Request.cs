/*
 * Request sending operator details, a version string, an account, an action code and an asset
 * property string after the header, paired with F110273_Response.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public struct F110273_Request : ITcpRequest<F110273_Response>
    {
        public TcpMsgHeader header;

        public int OperatorBranch;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string OperatorNo;

        /// <summary>
        /// Thirty-two inline slots, so at most 31 characters survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UftSysnodeVersion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        public int ActionIn;

        /// <summary>
        /// Same 32-slot limit as UftSysnodeVersion.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string EnAssetProp;
    }
}
