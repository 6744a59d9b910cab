/*
 * Defines a bindable record of one fund account's node assignment: market, main node, multi-center
 * node, fund transfer ratio, allowed trade categories, status and remark. Each property stores its
 * backing field and then raises a change notification, so views bound to it refresh. Attributes on
 * each property pair it with a DBF column name, a DotNetDBF native type and numeric size
 * arguments, and with a display label.
 */
using HSUCF.WPF.Core;
using HSUF.Framework.Models.Attributies;
using HSUF.Framework;
using DotNetDBF;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// Gets RaisePropertyChanged from ObservableObject, which takes the property through a lambda
    /// rather than a string, so renaming a property keeps its notification in step.
    /// </summary>
    public class F110271_Info : ObservableObject
    {

        /// <summary>
        /// 资产账号
        /// </summary>
        private string _fundAccount;
        /// <summary>
        /// 资产账号
        /// </summary>
        [DBFField("ZCZH", NativeDbType.Char, 19, 3)]
        [LabelItem("资产账号")]
        public string FundAccount
        {
            get { return _fundAccount; }
            // The notification fires on every assignment, even when the new value equals the old
            // one, so listeners can see repeated events.
            set { _fundAccount = value; RaisePropertyChanged(() => FundAccount); }
        }
        /// <summary>
        /// 市场
        /// </summary>
        private string _exchangeType;
        /// <summary>
        /// 市场
        /// </summary>
        [DBFField("SC", NativeDbType.Char, 5, 3)]
        [LabelItem("市场")]
        public string ExchangeType
        {
            get { return _exchangeType; }
            set { _exchangeType = value; RaisePropertyChanged(() => ExchangeType); }
        }
        /// <summary>
        /// 主节点
        /// </summary>
        private int _uftSysnodeID;
        /// <summary>
        /// 主节点
        /// </summary>
        [DBFField("ZJD", NativeDbType.Number, 5, 3)]
        [LabelItem("主节点")]
        public int UftSysnodeID
        {
            get { return _uftSysnodeID; }
            // Stored as an int against a Number column; an instance whose node was never set holds
            // 0.
            set { _uftSysnodeID = value; RaisePropertyChanged(() => UftSysnodeID); }
        }
        /// <summary>
        /// 多中心节点
        /// </summary>
        private int _systemNo;
        /// <summary>
        /// 多中心节点
        /// </summary>
        [DBFField("DZXJD", NativeDbType.Number, 5, 3)]
        [LabelItem("多中心节点")]
        public int SystemNo
        {
            get { return _systemNo; }
            set { _systemNo = value; RaisePropertyChanged(() => SystemNo); }
        }
        /// <summary>
        /// 资金调拨比例
        /// </summary>
        private double _transRate;
        /// <summary>
        /// 资金调拨比例
        /// </summary>
        [DBFField("ZJDBBL", NativeDbType.Number, 10, 3)]
        [LabelItem("资金调拨比例")]
        public double TransRate
        {
            get { return _transRate; }
            // A double against a Number column, so fractional ratios such as 0.5 are kept rather
            // than truncated.
            set { _transRate = value; RaisePropertyChanged(() => TransRate); }
        }
        /// <summary>
        /// 允许交易类别
        /// </summary>
        private string _enExchangeType;
        /// <summary>
        /// 允许交易类别
        /// </summary>
        [DBFField("YXJYLB", NativeDbType.Char, 2000, 3)]
        [LabelItem("允许交易类别")]
        public string EnExchangeType
        {
            get { return _enExchangeType; }
            // Kept as one string; its 2000 size is the largest in this record and is shared only
            // with Remark.
            set { _enExchangeType = value; RaisePropertyChanged(() => EnExchangeType); }
        }
        /// <summary>
        /// 可用状态
        /// </summary>
        private char _enableStatus;
        /// <summary>
        /// 可用状态
        /// </summary>
        [DBFField("KYZT", NativeDbType.Char, 1, 3)]
        [LabelItem("可用状态")]
        public char EnableStatus
        {
            get { return _enableStatus; }
            // A char field defaults to '\0' until assigned, which is distinct from any printable
            // status code.
            set { _enableStatus = value; RaisePropertyChanged(() => EnableStatus); }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        [DBFField("BZ", NativeDbType.Char, 2000, 3)]
        [LabelItem("备注")]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; RaisePropertyChanged(() => Remark); }
        }
    }
}
