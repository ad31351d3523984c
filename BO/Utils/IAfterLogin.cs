using System.Windows.Forms;

namespace BO.Utils
{
    /// <summary>
    /// A station window: the start opens the one whose RoleName is asked for.
    /// </summary>
    public interface IAfterLogin
    {
        string RoleName { get; }

        Form Generate();
    }
}
