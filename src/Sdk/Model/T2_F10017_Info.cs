/*
 * Holds the same four leading values as F10017_Info plus eight more ints, strings and 64-bit
 * counters, each exposed as a property whose setter writes its backing field and then calls the
 * inherited RaisePropertyChanged. The class does not derive from F10017_Info, so the shared
 * members are declared again and nothing keeps the two types in step.
 */
namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public class T2_F10017_Info : HSUCF.WPF.Core.ObservableObject
    {
        private int main_branch_no;
        public int MainBranchNo
        {
            get
            {
                return main_branch_no;
            }
            set
            {
                 // As in the other models, the field is set before notifying, and the notification
                 // fires even when the value is unchanged.
                 this.main_branch_no = value;
                 RaisePropertyChanged( () =>MainBranchNo );
            }
        }
        private uint init_date;
        public uint InitDate
        {
            get
            {
                return init_date;
            }
            set
            {
                 this.init_date = value;
                 RaisePropertyChanged( () =>InitDate );
            }
        }
        private ulong license_detail;
        public ulong LicenseDetail
        {
            get
            {
                return license_detail;
            }
            set
            {
                 this.license_detail = value;
                 RaisePropertyChanged( () =>LicenseDetail );
            }
        }
        private char sys_status;
        public char SysStatus
        {
            get
            {
                return sys_status;
            }
            set
            {
                 this.sys_status = value;
                 RaisePropertyChanged( () =>SysStatus );
            }
        }
        /// <summary>
        /// SystemNo and ArbStatus are ints, so any signed value, including negatives, is accepted.
        /// </summary>
        private int system_no;
        public int SystemNo
        {
            get
            {
                return system_no;
            }
            set
            {
                 this.system_no = value;
                 RaisePropertyChanged( () =>SystemNo );
            }
        }
        /// <summary>
        /// DeployMode and BizType are strings that start null, and no list of allowed values is
        /// checked.
        /// </summary>
        private string deploy_mode;
        public string DeployMode
        {
            get
            {
                return deploy_mode;
            }
            set
            {
                 this.deploy_mode = value;
                 RaisePropertyChanged( () =>DeployMode );
            }
        }
        private int arb_status;
        public int ArbStatus
        {
            get
            {
                return arb_status;
            }
            set
            {
                 this.arb_status = value;
                 RaisePropertyChanged( () =>ArbStatus );
            }
        }
        /// <summary>
        /// WriteRedo is an int rather than a bool, so values other than 0 and 1 can be stored.
        /// </summary>
        private int write_redo;
        public int WriteRedo
        {
            get
            {
                return write_redo;
            }
            set
            {
                 this.write_redo = value;
                 RaisePropertyChanged( () =>WriteRedo );
            }
        }
        /// <summary>
        /// EntrustCount and FailEntrustCount are separate ulong values, and nothing requires
        /// FailEntrustCount to stay at or below EntrustCount. For example, EntrustCount -
        /// FailEntrustCount with 3 and 5 wraps to 18446744073709551614 in an unchecked context.
        /// </summary>
        private ulong entrust_count;
        public ulong EntrustCount
        {
            get
            {
                return entrust_count;
            }
            set
            {
                 this.entrust_count = value;
                 RaisePropertyChanged( () =>EntrustCount );
            }
        }
        private ulong fail_entrust_count;
        public ulong FailEntrustCount
        {
            get
            {
                return fail_entrust_count;
            }
            set
            {
                 this.fail_entrust_count = value;
                 RaisePropertyChanged( () =>FailEntrustCount );
            }
        }
        /// <summary>
        /// Signed int, so LicLeftDays can hold a negative number; the class does not clamp it at 0.
        /// </summary>
        private int lic_left_days;
        public int LicLeftDays
        {
            get
            {
                return lic_left_days;
            }
            set
            {
                 this.lic_left_days = value;
                 RaisePropertyChanged( () =>LicLeftDays );
            }
        }
        private string biz_type;
        public string BizType
        {
            get
            {
                return biz_type;
            }
            set
            {
                 this.biz_type = value;
                 RaisePropertyChanged( () =>BizType );
            }
        }
        /// <summary>
        /// Every field starts at its type default until assigned: 0 for numbers, '\0' for SysStatus
        /// and null for the strings.
        /// </summary>
        public T2_F10017_Info()
        {
            
        }
    }
}
