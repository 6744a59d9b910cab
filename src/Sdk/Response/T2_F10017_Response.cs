/*
 * Fills one T2_F10017_Info from named fields of the T2 unpacker's current row, or replaces it with
 * a supplied object.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class T2_F10017_Response : IResponse
	{
		public T2_F10017_Info T2_F10017_Info { get; set; }

		public T2_F10017_Response()
		{
			T2_F10017_Info = new T2_F10017_Info();
		}

		public void Parser(IT2UnPacker unpacker)
		{
			T2_F10017_Info.SysStatus = unpacker.GetChar("SysStatus");
			T2_F10017_Info.MainBranchNo = unpacker.GetInt("MainBranchNo");
			// Convert.ToUInt32 throws OverflowException for a negative InitDate instead of
			// wrapping the way a plain cast would.
			T2_F10017_Info.InitDate = Convert.ToUInt32(unpacker.GetInt("InitDate"));
			T2_F10017_Info.SystemNo = unpacker.GetInt("SystemNo");
			// The unsigned 64-bit conversions throw the same way on a negative value.
			// LicenseDetail, EntrustCount and FailEntrustCount therefore have to be zero or more.
			T2_F10017_Info.LicenseDetail = Convert.ToUInt64(unpacker.GetInt64("LicenseDetail"));
			T2_F10017_Info.DeployMode = unpacker.GetStr("DeployMode");
			T2_F10017_Info.ArbStatus = unpacker.GetInt("ArbStatus");
			T2_F10017_Info.WriteRedo = unpacker.GetInt("WriteRedo");
			T2_F10017_Info.EntrustCount = Convert.ToUInt64(unpacker.GetInt64("EntrustCount"));
			T2_F10017_Info.FailEntrustCount = Convert.ToUInt64(unpacker.GetInt64("FailEntrustCount"));
			T2_F10017_Info.BizType = unpacker.GetStr("BizType");
			T2_F10017_Info.LicLeftDays = unpacker.GetInt("LicLeftDays");
		}

		public void Parser(object info)
		{
			T2_F10017_Info = (T2_F10017_Info)info;
		}
	}
}
