/*
 * Abstract base giving entities such as Car, Supplier and Zone a shared ID, Name and Spell.
 */
using System;
using QUASALIA.B3Frameworks.BO;
using Forks.EnterpriseServices;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// ID is declared as the key with Identity generation, and every subclass inherits it.
    /// </summary>
    [Serializable]
    [KeyField("ID", Forks.EnterpriseServices.DomainObjects2.KeyGenType.Identity)]
    [BOClass]
    public abstract class BaseInfo
    {
        /// <summary>
        /// 编码
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 拼音简码
        /// </summary>
        public string Spell { get; set; }

    }
}
