using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System;
using System.Runtime.CompilerServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class T2_F10017_Response : IResponse
	{
		private T2_F10017_Info t2F10017Info;

		public T2_F10017_Info T2_F10017_Info
		{
			[CompilerGenerated]
			get
			{
				return t2F10017Info;
			}
			[CompilerGenerated]
			set
			{
				t2F10017Info = value;
			}
		}

		public T2_F10017_Response()
		{
			T2_F10017_Info = new T2_F10017_Info();
		}

		public void Parser(IT2UnPacker unpacker)
		{
			T2_F10017_Info.SysStatus = ((IT2ResultSet)unpacker).GetChar("SysStatus");
			T2_F10017_Info.MainBranchNo = ((IT2ResultSet)unpacker).GetInt("MainBranchNo");
			T2_F10017_Info.InitDate = Convert.ToUInt32(((IT2ResultSet)unpacker).GetInt("InitDate"));
			T2_F10017_Info.SystemNo = ((IT2ResultSet)unpacker).GetInt("SystemNo");
			T2_F10017_Info.LicenseDetail = Convert.ToUInt64(((IT2ResultSet)unpacker).GetInt64("LicenseDetail"));
			T2_F10017_Info.DeployMode = ((IT2ResultSet)unpacker).GetStr("DeployMode");
			T2_F10017_Info.ArbStatus = ((IT2ResultSet)unpacker).GetInt("ArbStatus");
			T2_F10017_Info.WriteRedo = ((IT2ResultSet)unpacker).GetInt("WriteRedo");
			T2_F10017_Info.EntrustCount = Convert.ToUInt64(((IT2ResultSet)unpacker).GetInt64("EntrustCount"));
			T2_F10017_Info.FailEntrustCount = Convert.ToUInt64(((IT2ResultSet)unpacker).GetInt64("FailEntrustCount"));
			T2_F10017_Info.BizType = ((IT2ResultSet)unpacker).GetStr("BizType");
			T2_F10017_Info.LicLeftDays = ((IT2ResultSet)unpacker).GetInt("LicLeftDays");
		}

		public void Parser(object info)
		{
			T2_F10017_Info = (T2_F10017_Info)info;
		}
	}
}
