using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F10507_Response : TcpBaseResponse
	{
		public static int ResponseCount = 0;

		public static long RspPosStr;

		public static sbyte uFlag;

		public F10507_Response F10507Response;

		private List<CFundAccountData> infoList;

		public List<CFundAccountData> InfoList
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

		public F10507_Response()
		{
			InfoList = new List<CFundAccountData>();
		}

		public override void Parser(byte[] ar)
		{
			SetIsErrorAndErrorMessage(ar);
			if (!base.IsError)
			{
				byte[] array = FilterMsgHeader(ar);
				BizRspHeader bizRspHeader = StructUtil.BytesToStruct<BizRspHeader>(array);
				byte[] array2 = FilterBizHeader<BizRspHeader>(array, bizRspHeader);
				List<CFundAccountData> list = ReadData(array2, bizRspHeader.uResponseStructCount);
				ResponseCount = bizRspHeader.uResponseStructCount;
				RspPosStr = bizRspHeader.szPositionSequenceNumber;
				uFlag = bizRspHeader.uFlags;
				InfoList = list;
			}
			F10507Response = this;
		}

		public List<CFundAccountData> ReadData(byte[] ar, int count)
		{
			List<CFundAccountData> list = new List<CFundAccountData>();
			if (ar == null)
			{
				throw new ArgumentNullException("ar");
			}
			int size = Marshal.SizeOf(typeof(CFundAccountData));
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
					CFundAccountData item = (CFundAccountData)Marshal.PtrToStructure(intPtr, typeof(CFundAccountData));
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
