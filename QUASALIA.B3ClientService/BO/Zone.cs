using System;
using Forks.EnterpriseServices;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 区域
    /// </summary>
    [Serializable]
    public class Zone : BaseInfo
    {
    }
}
