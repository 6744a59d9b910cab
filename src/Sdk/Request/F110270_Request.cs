/*
 * Request naming an operator, menu, FuncionId, account and system number after the header, paired
 * with F110270_Response.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public struct F110270_Request : ITcpRequest<F110270_Response>
    {
        public TcpMsgHeader header;

        public int OperatorBranch;

        /// <summary>
        /// Nineteen inline slots, so at most 18 characters survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string OperatorNo;

        public int MenuId;

        public int FuncionId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        public int SystemNo;
    }
}
