using Models;

namespace SyteZa
{
    partial class frmUserAccount
    {
        /// <summary>The signed-in user whose account is shown.</summary>
        private UserInformation CurrentGame;
    }
}
