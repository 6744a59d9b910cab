/*
 * Handles a reply with no data to decode. Parser only records the error state through the base
 * class and points F110272Response at itself, so Info stays the empty object made by the
 * constructor.
 */
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
    public class F110272_Response : TcpBaseResponse
    {

        public F110272_Response F110272Response { get; set; }

        public TcpModInfo Info { get; set; }


        public F110272_Response() : base()
        {
            
            Info = new TcpModInfo();

        }

        public override void Parser(byte[] ar)
        {

            //错误信息解析
            base.SetIsErrorAndErrorMessage(ar);

            F110272Response = this;
        }




    }
}
