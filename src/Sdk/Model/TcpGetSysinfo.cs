/*
 * Fixed-layout record holding a message header followed by counters, status values and fixed-width
 * text, marshaled field by field in declaration order.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public struct TcpGetSysinfo
    {
        public TcpMsgHeader Header;

        public int MainBranchNo;

        public uint InitDate;

        public ulong LicenseDetail;

        public ulong EntrustCount;

        public ulong FailEntrustCount;

        public int SystemNo;

        public int ArbStatus;

        public int WriteRedo;

        public char SysStatus;

        /// <summary>
        /// ByValTStr stores the text inline in 8 slots, so at most 7 characters survive and the
        /// last slot keeps the null terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string DeployMode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string BizType;

        public int LicLeftDays;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string Reserve;
    }
}
