using System;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 农户
    /// </summary>
    [Serializable]
    public class Farmer: BaseInfo
    {
    }
}
