/*
 * Holds a query request typed to Response_110271 and packs its text, position and count
 * parameters. Callers set MenuId, FuncionId, SqlStr, PositionStr and RequestNum, and InitParams
 * copies those five into the packer in that order. OperatorBranch and OperatorNo are stored
 * without being packed. FunctionNo returns 320013 rather than the number in the type name.
 */
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public class Request_110271 : IRequest<Response_110271>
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
        /// Sent unchanged as sql_str with 4000 as its length argument; a null value is passed on as
        /// it is.
        /// </summary>
        private string _SqlStr;
        public string SqlStr
        {
            get
            {
                return this._SqlStr;
            }
            set
            {
                this._SqlStr = value;
            }
        }


        /// <summary>
        /// Sent as position_str with 100 as its length argument.
        /// </summary>
        private string _PositionStr;
        public string PositionStr
        {
            get
            {
                return this._PositionStr;
            }
            set
            {
                this._PositionStr = value;
            }
        }


        /// <summary>
        /// Sent as request_num with 10 as its length argument; it is 0 if never set.
        /// </summary>
        private int _RequestNum;
        public int RequestNum
        {
            get
            {
                return this._RequestNum;
            }
            set
            {
                this._RequestNum = value;
            }
        }
        /// <summary>
        /// 得到功能号
        /// </summary>
        public int FunctionNo
        {
            // Returns the constant 320013, which comes neither from the type name nor from
            // FuncionId.
            get { return 320013; }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(IT2Packer packer)
        {
            packer.AddField("menu_id", T2FieldTypes.GENERAL_INTEGER, MenuId);
            // The public FuncionId field starts at 0, so function_id is 0 unless a caller assigns
            // it.
            packer.AddField("function_id", T2FieldTypes.GENERAL_INTEGER, FuncionId);
            packer.AddField("sql_str", T2FieldTypes.GENERAL_CHAR, 4000, SqlStr);
            packer.AddField("position_str", T2FieldTypes.GENERAL_CHAR, 100, PositionStr);
            packer.AddField("request_num", T2FieldTypes.GENERAL_INTEGER, 10, RequestNum);
        }
    }
}
