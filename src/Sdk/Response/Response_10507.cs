using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System.Collections.Generic;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class Response_10507 : IResponse
	{
		private List<Info_10507> infoList;

		public Response_10507()
		{
			InfoList = new List<Info_10507>();
		}

		public List<Info_10507> InfoList
		{
			get
			{
				return infoList;
			}
			set
			{
				infoList = value;
			}
		}

		public void Parser(IT2UnPacker o)
		{
			List<Info_10507> list = new List<Info_10507>();
			for (int i = 0; i < (int)o.RowCount; i++)
			{
				Info_10507 item = default(Info_10507);
				item.BranchNo = ((IT2ResultSet)o).GetInt("BranchNo");
				item.ClientId = ((IT2ResultSet)o).GetStr("ClientId");
				item.ClientName = ((IT2ResultSet)o).GetStr("ClientName");
				item.FundAccount = ((IT2ResultSet)o).GetStr("FundAccount");
				item.ProfitFlag = ((IT2ResultSet)o).GetChar("ProfitFlag");
				item.OrganFlag = ((IT2ResultSet)o).GetChar("OrganFlag");
				item.AssetProp = ((IT2ResultSet)o).GetChar("AssetProp");
				item.Password = ((IT2ResultSet)o).GetStr("Password");
				item.IdKind = ((IT2ResultSet)o).GetChar("IdKind");
				item.IdNo = ((IT2ResultSet)o).GetStr("IdNo");
				item.FundacctStatus = ((IT2ResultSet)o).GetChar("FundacctStatus");
				item.EnEntrustWay = ((IT2ResultSet)o).GetStr("EnEntrustWay");
				item.ClientRights = ((IT2ResultSet)o).GetStr("ClientRights");
				item.SingleThreadFlag = ((IT2ResultSet)o).GetChar("SingleThreadFlag");
				item.ClientGroup = ((IT2ResultSet)o).GetInt("ClientGroup");
				item.RoomCode = ((IT2ResultSet)o).GetInt("RoomCode");
				item.SysnodeId = ((IT2ResultSet)o).GetInt("SysnodeId");
				item.UftSysnodeId = ((IT2ResultSet)o).GetInt("UftSysnodeId");
				item.BfareKind = (ushort)((IT2ResultSet)o).GetInt("BfareKind");
				item.HfareKind = (ushort)((IT2ResultSet)o).GetInt("HfareKind");
				item.OfareKind = (ushort)((IT2ResultSet)o).GetInt("OfareKind");
				item.ZfareKind = (ushort)((IT2ResultSet)o).GetInt("ZfareKind");
				item.LowfareFlag = ((IT2ResultSet)o).GetChar("LowfareFlag");
				item.HkfareKind = (ushort)((IT2ResultSet)o).GetInt("HkfareKind");
				item.FfareKind = (ushort)((IT2ResultSet)o).GetInt("FfareKind");
				item.FailLoginTimes = (ushort)((IT2ResultSet)o).GetInt("FailLoginTimes");
				item.LoginFailLock = ((IT2ResultSet)o).GetChar("LoginFailLock");
				item.Status = ((IT2ResultSet)o).GetChar("Status");
				item.ProfFlag = ((IT2ResultSet)o).GetChar("ProfFlag");
				item.OrderNo = ((IT2ResultSet)o).GetChar("OrderNo");
				item.RowCount = ((IT2ResultSet)o).GetInt("RowCount");
				F10507_Response.RspPosStr = ((IT2ResultSet)o).GetInt64("iPositionSn");
				((IT2ResultSet)o).Next();
				list.Add(item);
			}
			F10507_Response.ResponseCount = list.Count;
			InfoList = list;
		}

		public void Parser(object o)
		{
			InfoList = (List<Info_10507>)o;
		}
	}
}
