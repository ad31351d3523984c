using System;
using Forks.EnterpriseServices;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 等级
    /// </summary>
    [Serializable]
    public class HogGrade : BaseInfo
    {
    }
}
