/*
 * Holds the parameters of request 110270 and packs four of them for a call typed to
 * Response_110270. Callers set the properties and the public FuncionId field. FunctionNo gives
 * 110270, and InitParams adds menu_id, function_id, fund_account and system_no in that order.
 * OperatorBranch and OperatorNo are stored but not packed.
 */
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public class Request_110270 : IRequest<Response_110270>
    {
        /// <summary>
        /// 分支机构代码(必输)
        /// </summary>
        private int _OperatorBranch;
        public int OperatorBranch
        {
            get
            {
                return this._OperatorBranch;
            }
            set
            {
                this._OperatorBranch = value;
            }
        }

        /// <summary>
        /// 操作员信息(必输)
        /// </summary>
        private string _OperatorNo;
        public string OperatorNo
        {
            get
            {
                return this._OperatorNo;
            }
            set
            {
                this._OperatorNo = value;
            }
        }


        /// <summary>
        /// 菜单号
        /// </summary>
        private int _MenuId;
        public int MenuId
        {
            get
            {
                return this._MenuId;
            }
            set
            {
                this._MenuId = value;
            }
        }
        /// <summary>
        /// 功能号
        /// </summary>
        public int FuncionId = 0;

        /// <summary>
        /// 资金账号
        /// </summary>
        private string _FundAccount;
        public string FundAccount
        {
            get
            {
                return this._FundAccount;
            }
            set
            {
                this._FundAccount = value;
            }
        }


        /// <summary>
        /// 系统节点
        /// </summary>
        private int _SystemNo;
        public int SystemNo
        {
            get
            {
                return this._SystemNo;
            }
            set
            {
                this._SystemNo = value;
            }
        }
        /// <summary>
        /// 得到功能号
        /// </summary>
        public int FunctionNo
        {
            // Fixed at 110270, and separate from FuncionId, which is only sent as the value of the
            // function_id field.
            get { return 110270; }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(IT2Packer packer)
        {
            packer.AddField("menu_id", T2FieldTypes.GENERAL_INTEGER, MenuId);
            // FuncionId is a plain field initialised to 0, so function_id goes out as 0 unless a
            // caller assigns it before packing.
            packer.AddField("function_id", T2FieldTypes.GENERAL_INTEGER, FuncionId);
            // fund_account passes 19 as its length argument, and a null FundAccount is handed on
            // as it is.
            packer.AddField("fund_account", T2FieldTypes.GENERAL_CHAR, 19, FundAccount);
            packer.AddField("system_no", T2FieldTypes.GENERAL_INTEGER, 10, SystemNo);
        }
    }
}
