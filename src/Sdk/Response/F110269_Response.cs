using HSUF.TCP.Core.Sdk;
using System.Runtime.CompilerServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F110269_Response : TcpBaseResponse
	{
		private F110269_Response f110269Response;

		private TcpAddInfo info;

		public F110269_Response F110269Response
		{
			[CompilerGenerated]
			get
			{
				return f110269Response;
			}
			[CompilerGenerated]
			set
			{
				f110269Response = value;
			}
		}

		public TcpAddInfo Info
		{
			[CompilerGenerated]
			get
			{
				return info;
			}
			[CompilerGenerated]
			set
			{
				info = value;
			}
		}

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
