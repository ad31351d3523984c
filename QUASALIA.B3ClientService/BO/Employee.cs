using System;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 员工: the weighers a weigh bill names.
    /// </summary>
    [Serializable]
    public class Employee : BaseInfo
    {
    }
}
