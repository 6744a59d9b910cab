/*
 * Decodes a binary TCP reply into a list of QrySubcenterDeployData records. Parser first lets the
 * base class mark error replies. Otherwise it strips the message header, reads the business
 * header, strips that too, and passes the remaining bytes and the header's record count to
 * ReadData. The header's count, position sequence number and flags are also copied into static
 * fields, so every instance sees the values from the most recent successful parse.
 */
using HSUCF.Communication;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
    public class F110271_Response : TcpBaseResponse
    {


        /// <summary>
        /// Shared by all instances and overwritten on each non-error parse; an error reply leaves
        /// the previous values in place.
        /// </summary>
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public static sbyte uFlags = 0;

        /// <summary>
        /// Parser sets this to the instance itself on both the error and the success path.
        /// </summary>
        public F110271_Response F110271Response;

        public List<QrySubcenterDeployData> InfoList { get; set; }

        public F110271_Response() : base()
        {
            InfoList = new List<QrySubcenterDeployData>();
        }

        public override void Parser(byte[] ar)
        {
            base.SetIsErrorAndErrorMessage(ar);

            //数据错误
            if (this.IsError)
            {
                StructUtil.BytesToStruct<TcpError>(ar);
                F110271Response = this;
                return;
            }

            byte[] arHeader = base.FilterMsgHeader(ar);
            BizRspHeader sHeader = StructUtil.BytesToStruct<BizRspHeader>(arHeader);

            byte[] arData = base.FilterBizHeader<BizRspHeader>(arHeader, sHeader);

            //获取返回数据
            var data = ReadData(arData, sHeader.uResponseStructCount);

            F110271_Response.ResponseCount = sHeader.uResponseStructCount;
            F110271_Response.RspPosStr = sHeader.szPositionSequenceNumber;
            F110271_Response.uFlags = sHeader.uFlags;

            this.InfoList = data;

            F110271Response = this;
        }

        public List<QrySubcenterDeployData> ReadData(byte[] ar, int count)
        {
            List<QrySubcenterDeployData> infoList = new List<QrySubcenterDeployData>();
            int size = Marshal.SizeOf(typeof(QrySubcenterDeployData));
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            // The product is computed as long so a large count cannot wrap around int. For
            // example, a 100-byte record with count 3 needs at least 300 bytes in ar, and any
            // extra trailing bytes are ignored.
            if (count < 0 || (long)size * count > ar.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            int bufSize = size * count;
            //分配非托管内存空间
            IntPtr buf = Marshal.AllocHGlobal(bufSize);
            // Keeps the start address, because buf advances record by record and FreeHGlobal must
            // receive the address AllocHGlobal returned.
            IntPtr ptr = buf;
            try
            {
                // 拷贝数据到非托管内存
                Marshal.Copy(ar, 0, buf, bufSize);

                for (int i = 0; i < count; ++i)
                {
                    QrySubcenterDeployData info = (QrySubcenterDeployData)Marshal.PtrToStructure(buf, typeof(QrySubcenterDeployData));
                    //添加到集合对象
                    infoList.Add(info);
                    //内存指针偏移
                    buf = new IntPtr(buf.ToInt64() + size);
                }
            }
            finally
            {
                //释放内存空间
                Marshal.FreeHGlobal(ptr);
            }

            return infoList;
        }

    }
}
