/*
 * Reads rows of account data from a T2 unpacker, building one Info_10507 per row. It publishes the
 * row count and the last position number through F10507_Response's static fields, so the binary
 * and T2 parsers share those values. The second Parser overload replaces the list with one that is
 * already built.
 */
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
			// o.RowCount is re-read on every test of the loop condition. Each pass reads the
			// current row and then calls Next to move on.
			for (int i = 0; i < o.RowCount; i++)
			{
				Info_10507 item = default(Info_10507);
				item.BranchNo = o.GetInt("BranchNo");
				item.ClientId = o.GetStr("ClientId");
				item.ClientName = o.GetStr("ClientName");
				item.FundAccount = o.GetStr("FundAccount");
				item.ProfitFlag = o.GetChar("ProfitFlag");
				item.OrganFlag = o.GetChar("OrganFlag");
				item.AssetProp = o.GetChar("AssetProp");
				item.Password = o.GetStr("Password");
				item.IdKind = o.GetChar("IdKind");
				item.IdNo = o.GetStr("IdNo");
				item.FundacctStatus = o.GetChar("FundacctStatus");
				item.EnEntrustWay = o.GetStr("EnEntrustWay");
				item.ClientRights = o.GetStr("ClientRights");
				item.SingleThreadFlag = o.GetChar("SingleThreadFlag");
				item.ClientGroup = o.GetInt("ClientGroup");
				item.RoomCode = o.GetInt("RoomCode");
				item.SysnodeId = o.GetInt("SysnodeId");
				item.UftSysnodeId = o.GetInt("UftSysnodeId");
				// The casts to ushort keep only the low 16 bits, so an int such as 70000 becomes
				// 4464.
				item.BfareKind = (ushort)o.GetInt("BfareKind");
				item.HfareKind = (ushort)o.GetInt("HfareKind");
				item.OfareKind = (ushort)o.GetInt("OfareKind");
				item.ZfareKind = (ushort)o.GetInt("ZfareKind");
				item.LowfareFlag = o.GetChar("LowfareFlag");
				item.HkfareKind = (ushort)o.GetInt("HkfareKind");
				item.FfareKind = (ushort)o.GetInt("FfareKind");
				item.FailLoginTimes = (ushort)o.GetInt("FailLoginTimes");
				item.LoginFailLock = o.GetChar("LoginFailLock");
				item.Status = o.GetChar("Status");
				item.ProfFlag = o.GetChar("ProfFlag");
				item.OrderNo = o.GetChar("OrderNo");
				item.RowCount = o.GetInt("RowCount");
				// This is overwritten on each row, so after the loop it holds the last row's
				// value. With zero rows it keeps whatever it held before.
				F10507_Response.RspPosStr = o.GetInt64("iPositionSn");
				o.Next();
				list.Add(item);
			}
			// This replaces any earlier count with the number of rows in this reply.
			F10507_Response.ResponseCount = list.Count;
			InfoList = list;
		}

		/// <summary>
		/// The cast throws InvalidCastException if o is not a List&lt;Info_10507&gt;, and a null o
		/// sets InfoList to null.
		/// </summary>
		public void Parser(object o)
		{
			InfoList = (List<Info_10507>)o;
		}
	}
}
