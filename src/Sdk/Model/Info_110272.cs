namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
	/// <summary>
	/// 资金交易转换访问响应
	/// </summary>
	public class Info_110272
	{
	            ///<summary> 
                ///主节点返回的令牌号 
                ///详细描述:从节点访问主节点获取的令牌号
                ///</summary> 
                public long  nToken { get; set; }
	
	}
}
