namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
	/// <summary>
	/// 资金交易转换访问回应
	/// </summary>
	public class Info_110271
	{
	            ///<summary> 
                ///资金账号 
                ///</summary> 
                public string  FundAccount { get; set; }
	
	            ///<summary> 
                ///交易所类型 
                ///</summary> 
                public string  ExchangeType { get; set; }
	
	            ///<summary> 
                ///上手系统节点ID号 
                ///</summary> 
                public int  UftSysnodeID { get; set; }
	
	            ///<summary> 
                ///国结支持的交易系统编号 
                ///</summary> 
                public int  SystemNo { get; set; }
	
	            ///<summary> 
                ///转换比率 
                ///</summary> 
                public double  TransRate { get; set; }
	
	            ///<summary> 
                ///交易所类型英文 
                ///</summary> 
                public string  EnExchangeType { get; set; }
	
	            ///<summary> 
                ///交易类别禁用标志 
                ///</summary> 
                public char  EnableStatus { get; set; }
	
	            ///<summary> 
                ///备注 
                ///</summary> 
                public string  Remark { get; set; }
	
	            ///<summary> 
                ///定位串 
                ///</summary> 
                public string  PositionStr { get; set; }
	
	}
}
