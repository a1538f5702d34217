namespace Game.ModManagement
{
    /// <summary>
    /// Has no members beyond a default constructor.
    /// </summary>
    public class AsyncResourceLoader
    {
        public AsyncResourceLoader()
        {
        }
    }
}
