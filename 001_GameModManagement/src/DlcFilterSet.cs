using System.Data;

namespace Game.ModManagement
{
    public class DlcFilterSet
    {
        /// <summary>
        /// Static, so one table is shared by all instances.
        /// </summary>
        public static DataTable SharedTable;
        public DlcFilterSet()
        {
        }
    }
}
