/*
 * Parses a binary TCP reply that carries fund-account records. When no error is flagged, it strips
 * the message header and reads a business header. It then reads as many CFundAccountData records
 * as that header counts from the bytes that remain. The header's count, position sequence number
 * and flags go into static fields, which every instance shares and which Response_10507 also
 * writes. ReadData is the same fixed-size copy-and-marshal loop used for system info.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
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

		public List<CFundAccountData> InfoList { get; set; }

		public F10507_Response()
		{
			InfoList = new List<CFundAccountData>();
		}

		public override void Parser(byte[] ar)
		{
			SetIsErrorAndErrorMessage(ar);
			if (!base.IsError)
			{
				byte[] arHeader = FilterMsgHeader(ar);
				BizRspHeader bizRspHeader = StructUtil.BytesToStruct<BizRspHeader>(arHeader);
				// bizRspHeader is passed to FilterBizHeader, so it has to be read from arHeader
				// first.
				byte[] arData = FilterBizHeader<BizRspHeader>(arHeader, bizRspHeader);
				List<CFundAccountData> list = ReadData(arData, bizRspHeader.uResponseStructCount);
				// The statics are set only after ReadData returns. On an error reply, or if the
				// read throws, they keep their earlier values.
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
			// count comes from the reply header, so a count larger than arData can hold throws
			// here instead of reading past the array.
			if (count < 0 || (long)size * count > ar.Length)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			int bufSize = size * count;
			IntPtr buf = Marshal.AllocHGlobal(bufSize);
			IntPtr ptr = buf;
			try
			{
				Marshal.Copy(ar, 0, buf, bufSize);
				int i = 0;
				while (i < count)
				{
					CFundAccountData item = (CFundAccountData)Marshal.PtrToStructure(buf, typeof(CFundAccountData));
					list.Add(item);
					i++;
					buf = new IntPtr(buf.ToInt64() + size);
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
