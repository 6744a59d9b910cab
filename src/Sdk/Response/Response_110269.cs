/*
 * Copies nToken from a T2 unpacker into the Info_110269 created in the constructor, or replaces
 * that object with one passed in.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class Response_110269 : IResponse
	{
		public Info_110269 Info_110269 { get; set; }

		public Response_110269()
		{
			Info_110269 = new Info_110269();
		}

		public void Parser(IT2UnPacker unpacker)
		{
			Info_110269.nToken = unpacker.GetInt64("nToken");
		}

		public void Parser(object info)
		{
			Info_110269 = (Info_110269)info;
		}
	}
}
