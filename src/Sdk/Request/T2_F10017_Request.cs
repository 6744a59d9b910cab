/*
 * Describes a request that carries only a token and a message type, reports function number 20001,
 * and writes both values into the packer.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System.Linq;
using System.Text;
using OBLELIN.SubcenterDeploy.Sdk.Response;

namespace OBLELIN.SubcenterDeploy.Sdk.Request
{
    public class T2_F10017_Request : IRequest<T2_F10017_Response>
    {
        public long NToken { get; set; }

        public int MsgType { get; set; }

        public int FunctionNo
        {
            get
            {
                return 20001;
            }
        }

        public void InitParams(IT2Packer packer)
        {
            packer.AddField("nToken", (sbyte)'S', 64, NToken.ToString());
            packer.AddField("uMsgType", (sbyte)'I', 10, MsgType);
        }

        /// <summary>
        /// Produces JSON-like text holding only the token, for example {"NToken":"42"}; the message
        /// type is left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            builder.Append("\"NToken\":\"" + NToken + "\"");
            builder.Append("}");
            return builder.ToString();
        }
    }
}
