using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System.Runtime.CompilerServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class Response_110269 : IResponse
	{
		private Info_110269 info110269;

		public Info_110269 Info_110269
		{
			[CompilerGenerated]
			get
			{
				return info110269;
			}
			[CompilerGenerated]
			set
			{
				info110269 = value;
			}
		}

		public Response_110269()
		{
			Info_110269 = new Info_110269();
		}

		public void Parser(IT2UnPacker unpacker)
		{
			Info_110269.nToken = ((IT2ResultSet)unpacker).GetInt64("nToken");
		}

		public void Parser(object info)
		{
			Info_110269 = (Info_110269)info;
		}
	}
}
