using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F10017_Response : TcpBaseResponse
	{
		public static int ResponseCount = 0;

		public static long RspPosStr;

		public static sbyte uFlags;

		private F10017_Response f10017Response;

		private Model.TcpGetSysinfo infoList;

		public F10017_Response F10017Response
		{
			[CompilerGenerated]
			get
			{
				return f10017Response;
			}
			[CompilerGenerated]
			set
			{
				f10017Response = value;
			}
		}

		public Model.TcpGetSysinfo InfoList
		{
			[CompilerGenerated]
			get
			{
				return infoList;
			}
			[CompilerGenerated]
			set
			{
				infoList = value;
			}
		}

		public F10017_Response()
		{
			InfoList = default(Model.TcpGetSysinfo);
		}

		public override void Parser(byte[] ar)
		{
			SetIsErrorAndErrorMessage(ar);
			if (base.IsError)
			{
				StructUtil.BytesToStruct<TcpError>(ar);
			}
			else
			{
				InfoList = StructUtil.BytesToStruct<Model.TcpGetSysinfo>(ar);
			}
			F10017Response = this;
		}

		public List<Model.TcpGetSysinfo> ReadData(byte[] ar, int count)
		{
			List<Model.TcpGetSysinfo> list = new List<Model.TcpGetSysinfo>();
			if (ar == null)
			{
				throw new ArgumentNullException("ar");
			}
			int size = Marshal.SizeOf(typeof(Model.TcpGetSysinfo));
			if (count < 0 || (long)size * count > ar.Length)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			int num = size * count;
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			IntPtr ptr = intPtr;
			try
			{
				Marshal.Copy(ar, 0, intPtr, num);
				int num2 = 0;
				while (num2 < count)
				{
					Model.TcpGetSysinfo item = (Model.TcpGetSysinfo)Marshal.PtrToStructure(intPtr, typeof(Model.TcpGetSysinfo));
					list.Add(item);
					num2++;
					intPtr = new IntPtr(intPtr.ToInt64() + size);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
			return list;
		}
	}
}
