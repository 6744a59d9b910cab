using HSUF.TCP.Core.Sdk;
using System.Runtime.CompilerServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F110270_Response : TcpBaseResponse
	{
		private F110270_Response f110270Response;

		private TcpDelInfo info;

		public F110270_Response F110270Response
		{
			[CompilerGenerated]
			get
			{
				return f110270Response;
			}
			[CompilerGenerated]
			set
			{
				f110270Response = value;
			}
		}

		public TcpDelInfo Info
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
