/*
 * Records only the error state of a binary TCP reply. Info is never read from the bytes and keeps
 * its default value.
 */
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F110269_Response : TcpBaseResponse
	{
		public F110269_Response F110269Response { get; set; }

		public TcpAddInfo Info { get; set; }

		public F110269_Response()
		{
			Info = default(TcpAddInfo);
		}

		public override void Parser(byte[] ar)
		{
			SetIsErrorAndErrorMessage(ar);
			F110269Response = this;
		}
	}
}
