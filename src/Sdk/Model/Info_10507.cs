/*
 * Holds one flat record of client and fund-account data: branch, group, room and node numbers,
 * identity, credentials, rights, fee kinds, lock and status flags, plus a row count.
 */
namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// As a struct it is copied on assignment, so editing an element taken from a list leaves the
    /// stored one unchanged; a default instance has zero numbers, null strings and '\0' flags.
    /// </summary>
    public struct Info_10507
    {
        public int BranchNo { get; set; }
        public int ClientGroup { get; set; }
        public int RoomCode { get; set; }
        public int SysnodeId { get; set; }
        public int UftSysnodeId { get; set; }
        public int OrderNo { get; set; }
        public string ClientId { get; set; }
        public string ClientName { get; set; }
        public string FundAccount { get; set; }
        public char ProfitFlag { get; set; }
        public char OrganFlag { get; set; }
        public char AssetProp { get; set; }
        public string Password { get; set; }
        public char IdKind { get; set; }
        public string IdNo { get; set; }
        public char FundacctStatus { get; set; }
        public string EnEntrustWay { get; set; }
        public string ClientRights { get; set; }
        public char SingleThreadFlag { get; set; }
        public ushort BfareKind { get; set; }
        public ushort HfareKind { get; set; }
        public ushort OfareKind { get; set; }
        public ushort ZfareKind { get; set; }
        public ushort HkfareKind { get; set; }
        public ushort FfareKind { get; set; }
        public char LowfareFlag { get; set; }
        public char LoginFailLock { get; set; }
        public char Status { get; set; }
        public char ProfFlag { get; set; }
        public ushort FailLoginTimes { get; set; }
        public int RowCount { get; set; }
    }
}
