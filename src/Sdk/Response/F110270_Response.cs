/*
 * Records only the error state of a binary TCP reply. Info is never read from the bytes and keeps
 * its default value.
 */
using HSUF.TCP.Core.Sdk;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F110270_Response : TcpBaseResponse
	{
		public F110270_Response F110270Response { get; set; }

		public TcpDelInfo Info { get; set; }

		public F110270_Response()
		{
			Info = default(TcpDelInfo);
		}

		public override void Parser(byte[] ar)
		{
			SetIsErrorAndErrorMessage(ar);
			F110270Response = this;
		}
	}
}
