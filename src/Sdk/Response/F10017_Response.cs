/*
 * Turns a binary TCP reply into one system-info struct. If the base class flags an error, the
 * bytes are read as an error struct instead. Either way, F10017Response is then pointed at this
 * instance. ReadData is a separate helper that copies count fixed-size records from a byte array
 * into unmanaged memory and reads each one back into a list.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
	public class F10017_Response : TcpBaseResponse
	{
		public static int ResponseCount = 0;

		public static long RspPosStr;

		public static sbyte uFlags;

		public F10017_Response F10017Response { get; set; }

		public Model.TcpGetSysinfo InfoList { get; set; }

		public F10017_Response()
		{
			InfoList = default(Model.TcpGetSysinfo);
		}

		public override void Parser(byte[] ar)
		{
			// IsError is read right after this call, so the call has to come first.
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
			// The product is widened to long so a large count cannot overflow int before the
			// check. For example, a 100-byte record with count 3 needs ar to hold at least 300
			// bytes.
			if (count < 0 || (long)size * count > ar.Length)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			int bufSize = size * count;
			// ptr keeps the block's start because buf moves forward one record at a time. Freeing
			// ptr in finally releases the whole block even if marshalling throws.
			IntPtr buf = Marshal.AllocHGlobal(bufSize);
			IntPtr ptr = buf;
			try
			{
				Marshal.Copy(ar, 0, buf, bufSize);
				int i = 0;
				while (i < count)
				{
					Model.TcpGetSysinfo item = (Model.TcpGetSysinfo)Marshal.PtrToStructure(buf, typeof(Model.TcpGetSysinfo));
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
