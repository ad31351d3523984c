/*
 * Work unit with ID, Name and Spell from BaseInfo and its own string Code.
 */
using System;
using Forks.EnterpriseServices;

namespace QUASALIA.B3ClientService.BO
{
    [Serializable]
    public class WorkUnit : BaseInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }
    }
}
