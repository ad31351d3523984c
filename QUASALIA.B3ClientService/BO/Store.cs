using System;
using Forks.EnterpriseServices;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 仓库
    /// </summary>
    [Serializable]
    public class Store : BaseInfo
    {
    }
}
