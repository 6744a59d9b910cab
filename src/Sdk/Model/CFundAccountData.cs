using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// Account record as received. Field order and types fix the marshaled layout, so reorder or
    /// resize fields only in step with the peer's layout.
    /// </summary>
    public struct CFundAccountData
    {
        /// <summary>
        /// 资金账号信息 NO
        /// </summary>
        public FundAccountData Data;
        /// <summary>
        /// 资金账号交易费率类型 NO
        /// </summary>
        public CTotalFareKindField Fare;
        /// <summary>
        /// 登录失败次数
        /// </summary>
        public ushort FailLoginTimes;
        /// <summary>
        /// 登录失败锁定 0:未锁定,1:锁定
        /// </summary>
        public char LoginFailLock;
        /// <summary>
        /// 资金账号状态
        /// </summary>
        public char Status;
        /// <summary>
        /// 专业投资者标志
        /// </summary>
        public char ProfFlag;
        /// <summary>
        /// 查询结果记录条数
        /// </summary>
        public int RowCount;
    }
}
