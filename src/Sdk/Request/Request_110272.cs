/*
 * Holds the parameters of request 110272 and packs them for a call typed to Response_110272. It
 * carries the same account, exchange, node, rate, status and remark values as Request_110269, plus
 * a function_id taken from the public FuncionId field. Callers set the values, FunctionNo gives
 * 110272, and InitParams adds ten fields in a fixed order. OperatorBranch and OperatorNo are kept
 * on the object but not packed.
 */
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public class Request_110272 : IRequest<Response_110272>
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
        /// 交易场所
        /// </summary>
        private string _ExchangeType;
        /// <summary>
        /// Packed as exchange_type with 5 as its length argument.
        /// </summary>
        public string ExchangeType
        {
            get
            {
                return this._ExchangeType;
            }
            set
            {
                this._ExchangeType = value;
            }
        }


        /// <summary>
        /// 终端节点编号
        /// </summary>
        private int _UftSysnodeID;
        /// <summary>
        /// Packed as uft_sysnode_id with 10 as its length argument; it is 0 when never set.
        /// </summary>
        public int UftSysnodeID
        {
            get
            {
                return this._UftSysnodeID;
            }
            set
            {
                this._UftSysnodeID = value;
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
        /// 佣金比例
        /// </summary>
        private double _TransRate;
        /// <summary>
        /// A double that InitParams packs as a GENERAL_NUMERIC field with 10 as its length
        /// argument.
        /// </summary>
        public double TransRate
        {
            get
            {
                return this._TransRate;
            }
            set
            {
                this._TransRate = value;
            }
        }


        /// <summary>
        /// 独立交易场所
        /// </summary>
        private string _EnExchangeType;
        public string EnExchangeType
        {
            get
            {
                return this._EnExchangeType;
            }
            set
            {
                this._EnExchangeType = value;
            }
        }


        /// <summary>
        /// 启用状态
        /// </summary>
        private char _EnableStatus;
        /// <summary>
        /// Holds '\0' unless assigned, and that character is what InitParams packs.
        /// </summary>
        public char EnableStatus
        {
            get
            {
                return this._EnableStatus;
            }
            set
            {
                this._EnableStatus = value;
            }
        }


        /// <summary>
        /// 备注
        /// </summary>
        private string _Remark;
        public string Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                this._Remark = value;
            }
        }
        /// <summary>
        /// 得到功能号
        /// </summary>
        public int FunctionNo
        {
            // Constant 110272; no property or the FuncionId field changes it.
            get { return 110272; }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(IT2Packer packer)
        {
            packer.AddField("menu_id", T2FieldTypes.GENERAL_INTEGER, MenuId);
            // FuncionId starts at 0, so function_id is sent as 0 unless a caller sets the field.
            packer.AddField("function_id", T2FieldTypes.GENERAL_INTEGER, FuncionId);
            packer.AddField("exchange_type", T2FieldTypes.GENERAL_CHAR, 5, ExchangeType);
            packer.AddField("fund_account", T2FieldTypes.GENERAL_CHAR, 19, FundAccount);
            packer.AddField("system_no", T2FieldTypes.GENERAL_INTEGER, 10, SystemNo);
            packer.AddField("trans_rate", T2FieldTypes.GENERAL_NUMERIC, 10, TransRate);
            packer.AddField("uft_sysnode_id", T2FieldTypes.GENERAL_INTEGER, 10, UftSysnodeID);
            // en_exchange_type and remark both pass 2000 as their length argument, and null
            // strings are handed to the packer as they are.
            packer.AddField("en_exchange_type", T2FieldTypes.GENERAL_CHAR, 2000, EnExchangeType);
            // The type argument is the character 'C' cast to sbyte instead of a T2FieldTypes
            // constant, with no length argument.
            packer.AddField("enable_status", (sbyte)'C', EnableStatus);
            packer.AddField("remark", T2FieldTypes.GENERAL_CHAR, 2000, Remark);
        }
    }
}
