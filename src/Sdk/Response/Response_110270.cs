using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System.Runtime.CompilerServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class Response_110270 : IResponse
	{
		private Info_110270 info110270;

		public Info_110270 Info_110270
		{
			[CompilerGenerated]
			get
			{
				return info110270;
			}
			[CompilerGenerated]
			set
			{
				info110270 = value;
			}
		}

		public Response_110270()
		{
			Info_110270 = new Info_110270();
		}

		public void Parser(IT2UnPacker unpacker)
		{
			Info_110270.nToken = ((IT2ResultSet)unpacker).GetInt64("nToken");
		}

		public void Parser(object info)
		{
			Info_110270 = (Info_110270)info;
		}
	}
}
