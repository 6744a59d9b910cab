/*
 * Describes request 10507 as a set of named, typed fields. The properties hold caller-set values,
 * FunctionNo returns the fixed number 10507, and InitParams writes the values into the supplied
 * packer.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public class Request_10507 : IRequest<Response_10507>
    {
        public long NToken { get; set; }

        public int MsgType { get; set; }

        public ushort uRequestNumber { get; set; }

        public long szPositionSequenceNumber { get; set; }

        public string FundAccount { get; set; }
        
        public int TotalAction { get; set; }

        public int FunctionNo
        {
            get
            {
                return 10507;
            }
        }

        /// <summary>
        /// Writes six fields in a fixed order. The two string fields carry a width (64 for the
        /// token, 19 for the fund account), and the token is sent as its decimal text.
        /// </summary>
        public void InitParams(IT2Packer packer)
        {
            packer.AddField("nToken", (sbyte)'S', 64, NToken.ToString());
            packer.AddField("uMsgType", (sbyte)'I', MsgType);
            packer.AddField("uRequestNumber", (sbyte)'I', uRequestNumber);
            packer.AddField("iPositionSn", (sbyte)'I', szPositionSequenceNumber);

            packer.AddField("FundAccount", (sbyte)'S', 19, FundAccount);          

            packer.AddField("TotalAction", (sbyte)'I', TotalAction);         

        }
    }
}
