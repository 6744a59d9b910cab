/*
 * Request sending operator details, a SQL text block, a requested count and a position string
 * after the header, paired with F110271_Response.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public struct F110271_Request : ITcpRequest<F110271_Response>
    {
        public TcpMsgHeader header;

        public int OperatorBranch;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string OperatorNo;

        public int MenuId;

        public int FuncionId;

        /// <summary>
        /// A 4000-slot inline block, so any text past 3999 characters is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4000)]
        public string SqlStr;

        public int RequestNum;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string PositionStr;
    }
}
