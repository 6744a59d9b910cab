/*
 * Holds the same five collection-node values in two shapes: Info_110273 is a plain holder with
 * auto-properties, while F110273_Info keeps them in private fields and, through its
 * ObservableObject base, raises a property-change notification from each setter. The two classes
 * share property names but never reference each other.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    /// <summary>
    /// 采集节点服务配置
    /// </summary>
    public class F110273_Info : ObservableObject
    {
        /// <summary>
        /// Backing fields for the observable properties; each one is written only through its
        /// matching property setter.
        /// </summary>
        private int _sysnodeId;
        private string _sysnodeName;
        private int _nodeType;
        private string _sysnodeVersion;
        private string _displayName;

        /// <summary>
        ///  采集节点ID
        /// </summary>
        public int SysnodeID
        {
            get { return _sysnodeId; }
            set
            {
                // The field is assigned before the notification is raised, so a listener that
                // reads the property on change sees the new value. There is no equality check, so
                // assigning the same value still notifies.
                _sysnodeId = value;
                // The lambda names the property, not its value.
                RaisePropertyChanged(() => SysnodeID);
            }
        }

        /// <summary>
        ///  采集节点名称
        /// </summary>
        public string SysnodeName
        {
            get { return _sysnodeName; }
            set
            {
                _sysnodeName = value;
                RaisePropertyChanged(() => SysnodeName);
            }
        }

        /// <summary>
        /// 服务类型
        /// </summary>
        public int NodeType
        {
            get { return _nodeType; }
            set
            {
                _nodeType = value;
                RaisePropertyChanged(() => NodeType);
            }
        }

        /// <summary>
        ///  版本编号
        /// </summary>
        public string SysnodeVersion
        {
            get { return _sysnodeVersion; }
            set
            {
                _sysnodeVersion = value;
                RaisePropertyChanged(() => SysnodeVersion);
            }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                RaisePropertyChanged(() => DisplayName);
            }
        }
    }

    /// <summary>
    /// 查询采集节点返回结构
    /// </summary>
    public class Info_110273
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; set; }
        
        /// <summary>
        /// 采集节点ID
        /// </summary>
        public int SysnodeID { get; set; }

        /// <summary>
        /// 采集节点名称
        /// </summary>
        public string SysnodeName { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        public int NodeType { get; set; }

        /// <summary>
        /// 版本编号
        /// </summary>
        public string SysnodeVersion { get; set; }

    }
}
