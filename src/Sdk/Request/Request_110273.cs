/*
 * Holds the parameters of request 110273 and packs four of them for a call typed to
 * Response_110273. Callers set FundAccount, UftSysnodeVersion, EnAssetProp and ActionIn,
 * FunctionNo gives 110273, and InitParams adds these four in that order. Unlike the other requests
 * here it has no menu_id or function_id field. OperatorBranch and OperatorNo are stored without
 * being packed.
 */
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public  class Request_110273 : IRequest<Response_110273>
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
        /// 终端节点版本号
        /// </summary>
        private string _UftSysnodeVersion;
        public string UftSysnodeVersion
        {
            get
            {
                return this._UftSysnodeVersion;
            }
            set
            {
                this._UftSysnodeVersion = value;
            }
        }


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
        /// 操作类型
        /// </summary>
        private int _ActionIn;
        /// <summary>
        /// An int packed as action_in with 10 as its length argument; it is 0 when never set.
        /// </summary>
        public int ActionIn
        {
            get
            {
                return this._ActionIn;
            }
            set
            {
                this._ActionIn = value;
            }
        }


        /// <summary>
        /// 是否有资产属性
        /// </summary>
        private string _EnAssetProp;
        public string EnAssetProp
        {
            get
            {
                return this._EnAssetProp;
            }
            set
            {
                this._EnAssetProp = value;
            }
        }
        /// <summary>
        /// 得到功能号
        /// </summary>
        public int FunctionNo
        {
            // Constant 110273, matching the type name; no property affects it.
            get { return 110273; }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(IT2Packer packer)
        {
            packer.AddField("fund_account", T2FieldTypes.GENERAL_CHAR, 19, FundAccount);
            // Both uft_sysnode_version and en_asset_prop pass 32 as their length argument, and
            // null strings are handed to the packer as they are.
            packer.AddField("uft_sysnode_version", T2FieldTypes.GENERAL_CHAR, 32, UftSysnodeVersion);
            packer.AddField("en_asset_prop", T2FieldTypes.GENERAL_CHAR, 32, EnAssetProp);
            packer.AddField("action_in", T2FieldTypes.GENERAL_INTEGER, 10, ActionIn);
        }
    }
}
