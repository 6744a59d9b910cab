/*
 * Builds a list of Info_110273 node records from the unpacker rows, or takes a ready list through
 * the object overload.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System.Collections.Generic;
using OBLELIN.SubcenterDeploy.Sdk.Model;

namespace OBLELIN.SubcenterDeploy.Sdk.Response
{
    public class Response_110273 : IResponse
    {
        public List<Info_110273> InfoList { get; set; }

        public Response_110273() : base()
        {
            InfoList = new List<Info_110273>();
        }

        public void Parser(IT2UnPacker unpacker)
        {
            List<Info_110273> infoList = new List<Info_110273>();
            for (int i = 0; i < unpacker.RowCount; i++)
            {
                Info_110273 info = new Info_110273();

                info.SysnodeID = unpacker.GetInt("sysnode_id");
                info.SysnodeName = unpacker.GetStr("sysnode_name");
                info.NodeType = unpacker.GetInt("node_type");
                info.SysnodeVersion = unpacker.GetStr("sysnode_version");

                // Composes a label from the id and name; for example, id 5 and name "node" give "5
                // - node".
                info.DisplayName = info.SysnodeID.ToString() +" - "+ info.SysnodeName;

                unpacker.Next();

                infoList.Add(info);
            }

            this.InfoList = infoList;
        }

        /// <summary>
        /// A value of another type makes the cast throw InvalidCastException, and null leaves
        /// InfoList null.
        /// </summary>
        public void Parser(object o)
        {
            this.InfoList = (List<Info_110273>)o;
        }
    }
}
