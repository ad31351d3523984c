using System;
using Forks.EnterpriseServices;
using Forks.EnterpriseServices.DomainObjects2;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 客户
    /// </summary>
    [Serializable]
    public class Customer : BaseInfo
    {
    }
}
