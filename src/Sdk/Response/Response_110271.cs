/*
 * Builds a list of Info_110271 records from an unpacker, one record per row, or accepts an already
 * built list through the object overload.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System.Collections.Generic;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
    public class Response_110271 : IResponse
    {
        public List<Info_110271> InfoList { get; set; }

        public Response_110271() : base()
        {
            InfoList = new List<Info_110271>();
        }

        public void Parser(IT2UnPacker unpacker)
        {
            List<Info_110271> infoList = new List<Info_110271>();
            // Each record is read from the current row before Next is called, so whatever row is
            // current when Parser starts becomes the first record. InfoList is replaced only after
            // all rows are read.
            for (int i = 0; i < unpacker.RowCount; i++)
            {
                Info_110271 info = new Info_110271();

                info.FundAccount = unpacker.GetStr("fund_account");
                info.ExchangeType = unpacker.GetStr("exchange_type");
                info.UftSysnodeID = unpacker.GetInt("uft_sysnode_id");
                info.SystemNo = unpacker.GetInt("system_no");
                info.TransRate = unpacker.GetDouble("trans_rate");
                info.EnExchangeType = unpacker.GetStr("en_exchange_type");
                info.EnableStatus = unpacker.GetChar("enable_status");
                info.Remark = unpacker.GetStr("remark");
                info.PositionStr = unpacker.GetStr("position_str");

                unpacker.Next();

                infoList.Add(info);
            }

            this.InfoList = infoList;
        }

        /// <summary>
        /// Casts the argument directly, so an object of another type throws InvalidCastException
        /// and null sets InfoList to null.
        /// </summary>
        public void Parser(object o)
        {
            this.InfoList = (List<Info_110271>)o;
        }
    }
}
