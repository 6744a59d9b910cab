/*
 * Holds the token returned for this request. Parser copies the nToken field into the existing
 * Info_110272 object, while the object overload replaces that object with the one passed in.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
    public class Response_110272 : IResponse
    {
       
        public Info_110272 Info_110272 { get; set; }

        public Response_110272()
        {
            this.Info_110272 = new Info_110272();

        }

        public void Parser(IT2UnPacker unpacker)
        {
            this.Info_110272.nToken = unpacker.GetInt64("nToken");
        }

        public void Parser(object info)
        {
            this.Info_110272 = (Info_110272)info;
        }
    }

}
