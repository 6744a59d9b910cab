/*
 * Holds a flat record of strings, single-character flags, small unsigned numbers and signed
 * identifiers, and every property follows the same pattern: the setter writes its private field
 * and then calls the inherited RaisePropertyChanged with a lambda naming the property. No setter
 * validates, trims or converts its input, and no property depends on another, so any combination
 * of values can be assigned in any order. The parameterless constructor leaves strings null, chars
 * '\0', the bool false and numbers 0 until a caller fills them.
 */
namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// Every property is public read/write, so any code holding an instance can change any field,
    /// and each assignment raises a notification for that property alone.
    /// </summary>
    public class F10507_Info : HSUCF.WPF.Core.ObservableObject
    {
        /// <summary>
        /// Starts null, so readers must handle a missing Status before the first assignment.
        /// </summary>
        private string status;
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                 // Writing the field first means a handler reading Status during the notification
                 // sees the new string; null is stored and announced like any other value.
                 this.status = value;
                 RaisePropertyChanged( () =>Status );
            }
        }
        /// <summary>
        /// Locked and LoginFailLock below are kept independently: setting one never updates the
        /// other, so a caller that wants them consistent must set both.
        /// </summary>
        private bool locked;
        public bool Locked
        {
            get
            {
                return locked;
            }
            set
            {
                 this.locked = value;
                 RaisePropertyChanged( () =>Locked );
            }
        }
        private char login_fail_lock;
        public char LoginFailLock
        {
            get
            {
                return login_fail_lock;
            }
            set
            {
                 this.login_fail_lock = value;
                 RaisePropertyChanged( () =>LoginFailLock );
            }
        }
        /// <summary>
        /// A ushort holds 0 to 65535; FailLoginTimes++ at 65535 in an unchecked context wraps to 0
        /// rather than failing.
        /// </summary>
        private ushort fail_login_times;
        public ushort FailLoginTimes
        {
            get
            {
                return fail_login_times;
            }
            set
            {
                 this.fail_login_times = value;
                 RaisePropertyChanged( () =>FailLoginTimes );
            }
        }
        /// <summary>
        /// Signed int, so negative branch numbers are accepted without complaint.
        /// </summary>
        private int branch_no;
        public int BranchNo
        {
            get
            {
                return branch_no;
            }
            set
            {
                 this.branch_no = value;
                 RaisePropertyChanged( () =>BranchNo );
            }
        }
        /// <summary>
        /// ClientId, ClientName and FundAccount are plain strings with no length or format checks;
        /// empty and null strings are both stored as given.
        /// </summary>
        private string client_id;
        public string ClientId
        {
            get
            {
                return client_id;
            }
            set
            {
                 this.client_id = value;
                 RaisePropertyChanged( () =>ClientId );
            }
        }
        private string client_name;
        public string ClientName
        {
            get
            {
                return client_name;
            }
            set
            {
                 this.client_name = value;
                 RaisePropertyChanged( () =>ClientName );
            }
        }
        private string fund_account;
        public string FundAccount
        {
            get
            {
                return fund_account;
            }
            set
            {
                 this.fund_account = value;
                 RaisePropertyChanged( () =>FundAccount );
            }
        }
        private char profit_flag;
        public char ProfitFlag
        {
            get
            {
                return profit_flag;
            }
            set
            {
                 this.profit_flag = value;
                 RaisePropertyChanged( () =>ProfitFlag );
            }
        }
        private char organ_flag;
        public char OrganFlag
        {
            get
            {
                return organ_flag;
            }
            set
            {
                 this.organ_flag = value;
                 RaisePropertyChanged( () =>OrganFlag );
            }
        }
        private char asset_prop;
        public char AssetProp
        {
            get
            {
                return asset_prop;
            }
            set
            {
                 this.asset_prop = value;
                 RaisePropertyChanged( () =>AssetProp );
            }
        }
        /// <summary>
        /// Held as an ordinary string and announced through RaisePropertyChanged like every other
        /// property.
        /// </summary>
        private string password;
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                 this.password = value;
                 RaisePropertyChanged( () =>Password );
            }
        }
        /// <summary>
        /// A char holds exactly one UTF-16 code unit, so a caller with a longer code must reduce it
        /// to one character before assigning.
        /// </summary>
        private char id_kind;
        public char IdKind
        {
            get
            {
                return id_kind;
            }
            set
            {
                 this.id_kind = value;
                 RaisePropertyChanged( () =>IdKind );
            }
        }
        private string id_no;
        public string IdNo
        {
            get
            {
                return id_no;
            }
            set
            {
                 this.id_no = value;
                 RaisePropertyChanged( () =>IdNo );
            }
        }
        /// <summary>
        /// A single-character status kept apart from the string Status above; the two are never
        /// compared or synchronised.
        /// </summary>
        private char fundacct_status;
        public char FundacctStatus
        {
            get
            {
                return fundacct_status;
            }
            set
            {
                 this.fundacct_status = value;
                 RaisePropertyChanged( () =>FundacctStatus );
            }
        }
        /// <summary>
        /// EnEntrustWay and ClientRights are strings rather than chars, so each can carry several
        /// characters in one value; this class does not split or parse them.
        /// </summary>
        private string en_entrust_way;
        public string EnEntrustWay
        {
            get
            {
                return en_entrust_way;
            }
            set
            {
                 this.en_entrust_way = value;
                 RaisePropertyChanged( () =>EnEntrustWay );
            }
        }
        private string client_rights;
        public string ClientRights
        {
            get
            {
                return client_rights;
            }
            set
            {
                 this.client_rights = value;
                 RaisePropertyChanged( () =>ClientRights );
            }
        }
        /// <summary>
        /// BfareKind, HfareKind, OfareKind, ZfareKind, HkfareKind and FfareKind all use ushort and
        /// the same setter pattern, so each holds 0 to 65535 and starts at 0.
        /// </summary>
        private ushort bfare_kind;
        public ushort BfareKind
        {
            get
            {
                return bfare_kind;
            }
            set
            {
                 this.bfare_kind = value;
                 RaisePropertyChanged( () =>BfareKind );
            }
        }
        private ushort hfare_kind;
        public ushort HfareKind
        {
            get
            {
                return hfare_kind;
            }
            set
            {
                 this.hfare_kind = value;
                 RaisePropertyChanged( () =>HfareKind );
            }
        }
        private ushort ofare_kind;
        public ushort OfareKind
        {
            get
            {
                return ofare_kind;
            }
            set
            {
                 this.ofare_kind = value;
                 RaisePropertyChanged( () =>OfareKind );
            }
        }
        private ushort zfare_kind;
        public ushort ZfareKind
        {
            get
            {
                return zfare_kind;
            }
            set
            {
                 this.zfare_kind = value;
                 RaisePropertyChanged( () =>ZfareKind );
            }
        }
        /// <summary>
        /// LowfareFlag sits among the ushort kinds but is a char, so it defaults to '\0', not 0.
        /// </summary>
        private char lowfare_flag;
        public char LowfareFlag
        {
            get
            {
                return lowfare_flag;
            }
            set
            {
                 this.lowfare_flag = value;
                 RaisePropertyChanged( () =>LowfareFlag );
            }
        }
        private ushort hkfare_kind;
        public ushort HkfareKind
        {
            get
            {
                return hkfare_kind;
            }
            set
            {
                 this.hkfare_kind = value;
                 RaisePropertyChanged( () =>HkfareKind );
            }
        }
        /// <summary>
        /// SysnodeId and UftSysnodeId are two independent ints; setting one leaves the other
        /// unchanged.
        /// </summary>
        private int sysnode_id;
        public int SysnodeId
        {
            get
            {
                return sysnode_id;
            }
            set
            {
                 this.sysnode_id = value;
                 RaisePropertyChanged( () =>SysnodeId );
            }
        }
        private int uft_sysnode_id;
        public int UftSysnodeId
        {
            get
            {
                return uft_sysnode_id;
            }
            set
            {
                 this.uft_sysnode_id = value;
                 RaisePropertyChanged( () =>UftSysnodeId );
            }
        }
        private ushort ffare_kind;
        public ushort FfareKind
        {
            get
            {
                return ffare_kind;
            }
            set
            {
                 this.ffare_kind = value;
                 RaisePropertyChanged( () =>FfareKind );
            }
        }
        /// <summary>
        /// ProfFlag is a separate char from ProfitFlag, and each setter raises only its own
        /// property's notification.
        /// </summary>
        private char prof_flag;
        public char ProfFlag
        {
            get
            {
                return prof_flag;
            }
            set
            {
                 this.prof_flag = value;
                 RaisePropertyChanged( () =>ProfFlag );
            }
        }
        /// <summary>
        /// Signed int with no range check, so 0 and negative values are stored as given.
        /// </summary>
        private int order_no;
        public int OrderNo
        {
            get
            {
                return order_no;
            }
            set
            {
                 this.order_no = value;
                 RaisePropertyChanged( () =>OrderNo );
            }
        }
        /// <summary>
        /// Object initialisers or individual setters fill the record, and each assignment raises
        /// its own notification, so setting five properties raises five notifications.
        /// </summary>
        public F10507_Info()
        {
            
        }
    }
}
