/*
 * Carries four values (a signed int, an unsigned int, a 64-bit unsigned value and one character)
 * as an observable model. Each setter stores the new value in its backing field and then calls the
 * inherited RaisePropertyChanged with a lambda naming that property, and the empty constructor
 * leaves every field at its type default.
 */
namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// Shares its four property names and types with T2_F10017_Info, but the two classes are
    /// unrelated and nothing in either copies values between them.
    /// </summary>
    public class F10017_Info : HSUCF.WPF.Core.ObservableObject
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
                 // The field is written before the notification is raised, so a handler that reads
                 // MainBranchNo back gets the new value. There is no equality check, so assigning
                 // the same number again still raises the notification.
                 this.main_branch_no = value;
                 RaisePropertyChanged( () =>MainBranchNo );
            }
        }
        /// <summary>
        /// Unsigned, so InitDate can never hold a negative number; it starts at 0.
        /// </summary>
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
        /// <summary>
        /// Starts as '\0' because the constructor sets nothing.
        /// </summary>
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
        public F10017_Info()
        {
            
        }
    }
}
