using System;

namespace QUASALIA.B3Frameworks.BO
{
    /// <summary>
    /// Base of the B3 business objects (GoodsDetail derives from it).
    /// </summary>
    [Serializable]
    public abstract class Base
    {
    }
}
