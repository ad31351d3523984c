/*
 * Livestock entity with an identity ID, Name, a short Technics value, an optional SortNum and a
 * Shortcut. It does not derive from BaseInfo, so it declares its own key.
 */
using System;
using Forks.EnterpriseServices;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    [Serializable]
    [BOClass]
    [KeyField("ID", KeyGenType.Identity)]
    public class Livestock
    {
        /// <summary>
        /// Identity-generated key, declared here because there is no BaseInfo parent.
        /// </summary>
        public long ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 工艺
        /// </summary>
        public short Technics { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? SortNum
        {
            get;
            set;
        }

        /// <summary>
        /// 简码
        /// </summary>
        public string Shortcut { get; set; }
    }
}
