/*
 * Copies nToken from a T2 unpacker into the Info_110270 created in the constructor, or replaces
 * that object with one passed in.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class Response_110270 : IResponse
	{
		public Info_110270 Info_110270 { get; set; }

		public Response_110270()
		{
			Info_110270 = new Info_110270();
		}

		public void Parser(IT2UnPacker unpacker)
		{
			Info_110270.nToken = unpacker.GetInt64("nToken");
		}

		public void Parser(object info)
		{
			Info_110270 = (Info_110270)info;
		}
	}
}
