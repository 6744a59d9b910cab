/*
 * Request with the same fields as F110269_Request plus FuncionId after MenuId, paired with
 * F110272_Response, so the two layouts differ in size and offsets.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public struct F110272_Request : ITcpRequest<F110272_Response>
    {
        public TcpMsgHeader header;

        public int OperatorBranch;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string OperatorNo;

        public int MenuId;

        public int FuncionId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;

        public int SystemNo;

        public double TransRate;

        public int UftSysnodeID;

        /// <summary>
        /// Both 2000-slot strings sit inline, so their size is fixed whatever the text length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2000)]
        public string EnExchangeType;

        /// <summary>
        /// Under default struct marshaling this char takes one byte.
        /// </summary>
        public char EnableStatus;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2000)]
        public string Remark;
    }
}
