using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{ 
    /// <summary>
    /// Six ushorts take 12 bytes. LowfareFlag as one ANSI byte plus the 3-byte pad2 brings the
    /// struct to 16 bytes. Keep pad2 sized to preserve that length.
    /// </summary>
    public struct CTotalFareKindField
    {
        /// <summary>
        /// B 股标准费率类型 NO
        /// </summary>
        public ushort BfareKind;
        /// <summary>
        /// H 股标准费率类型 NO
        /// </summary>
        public ushort HfareKind;
        /// <summary>
        /// 基金标准费率类型 NO
        /// </summary>
        public ushort OfareKind;
        /// <summary>
        /// 债券标准费率类型 NO
        /// </summary>
        public ushort ZfareKind;
        /// <summary>
        /// 港股通标准费率类型 NO
        /// </summary>
        public ushort HkfareKind;
        /// <summary>
        /// 权证标准费率类型 NO
        /// </summary>
        public ushort FfareKind;
        /// <summary>
        /// 低佣金客户标识 NO
        /// </summary>
        public char LowfareFlag;
        /// <summary>
        /// 填充3
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string pad2;
    }
}
