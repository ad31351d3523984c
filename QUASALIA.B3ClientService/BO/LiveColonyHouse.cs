/*
 * Entity with only the ID, Name and Spell from BaseInfo.
 */
using System;
using Forks.EnterpriseServices;

namespace QUASALIA.B3ClientService.BO
{
    [Serializable]
    public class LiveColonyHouse : BaseInfo
    {
    }
}
