using System.Threading;

namespace Game.ModManagement
{
    public partial class ApplicationRestarter
    {
        private static Mutex instanceMutex;
        private static bool isOnlyInstance;

        /// <summary>
        /// True when this is the only running instance of the program, told by a named mutex that
        /// the first check of each instance creates and keeps (no process list is read).
        /// </summary>
        private bool HasOnlyOneInstanceOpenedWithoutProcessCheck()
        {
            if (instanceMutex == null)
            {
                instanceMutex = new Mutex(false, typeof(ApplicationRestarter).Assembly.GetName().Name + "." + nameof(ApplicationRestarter), out isOnlyInstance);
            }

            return isOnlyInstance;
        }
    }
}
