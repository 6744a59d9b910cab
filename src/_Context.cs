/*
 * Holds process-wide static state: system values such as init date, system, company and main
 * branch numbers, status and business type, plus one shared CommandManager. The values are written
 * through the Set methods and read through getter-only properties. Until a setter runs, a value
 * stays at its default of 0, '\0' or null, so callers must set it before reading. _SysStatus and
 * _BizType are also public fields and can be assigned directly. The class also declares an entry
 * point into a native library.
 */
using HSUF.Framework;
using System;
using System.Runtime.InteropServices;
using OBLELIN.SubcenterDeploy.Sdk.Command;

namespace OBLELIN.SubcenterDeploy
{
    public class _Context
    {
        /// <summary>
        /// Cdecl native import with ANSI marshaling; the byte arrays are passed as pointers, and
        /// the returned IntPtr is left to the caller to interpret.
        /// </summary>
        [DllImport("license_security.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr lib_SecretEncode(byte[] inchar1, IntPtr inchar2, IntPtr inchar3, IntPtr inchar4, IntPtr inchar5, IntPtr inchar6, IntPtr inchar7, IntPtr inchar8, IntPtr inchar9, IntPtr inchar10, byte[] password_out);

        #region 系统静态数据

        private static uint _InitDate;
        private static int _SystemNo;
        private static int _CompanyNo;
        private static int _mainBranchNo;
        public static Char _SysStatus;
        public static String _BizType;
        public static uint InitDate
        {
            get => _InitDate;
        }

        public static void SetInitDate(uint InitDate)
        {
            _InitDate = InitDate;
        }

        public static int SystemNo
        {
            get => _SystemNo;
        }

        public static void SetSystemNo(int SystemNo)
        {
            _SystemNo = SystemNo;
        }

        public static int CompanyNo
        {
            get => _CompanyNo;
        }

        public static void SetCompanyNo(int CompanyNo)
        {
            _CompanyNo = CompanyNo;
        }

        public static int mainBranchNo
        {
            get => _mainBranchNo;
        }

        public static void SetMainBranchNo(int mainBranchNo)
        {
            _mainBranchNo = mainBranchNo;
        }

        public static char SysStatus
        {
            get => _SysStatus;
        }

        public static void SetSysStatus(char SysStatus)
        {
            _SysStatus = SysStatus;
        }

        public static String BizType
        {
            get => _BizType;
        }

        public static void SetBizType(String BizType)
        {
            _BizType = BizType;
        }
        #endregion

        #region 全局数据

        /// <summary>
        /// 命令管理器
        /// </summary>
        private static CommandManager _CmdManger;

        public static CommandManager CmdManger
        {
            get
            {
                // Created on first read and reused afterwards, so HsufContext.ApiHandler and
                // TcpApiHandler must be ready before the first access, and later replacements of
                // those handlers are not picked up.
                if (_CmdManger == null)
                {
                    _CmdManger = new CommandManager(HsufContext.ApiHandler,HsufContext.TcpApiHandler);
                }
                return _CmdManger;
            }
        }

        #endregion


    }
}
