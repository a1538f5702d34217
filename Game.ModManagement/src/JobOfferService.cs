using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace Game.ModManagement
{
    public class JobOfferService
    {
        /// <summary>
        /// Runs the file lookup on a thread-pool thread so the caller is not blocked. The time is the
        /// last write of the program's own file.
        /// </summary>
        public async Task<DateTime> GetServerTimeAsync()
        {
            return await Task.Run(() =>
            {
                return new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime;
            });
        }

        /// <summary>
        /// The parameters are not read. The result is always a new empty list.
        /// </summary>
        public async Task<List<SaveGameName>> GetJobOffersAsync(bool includeClosed, DateTime startDate, DateTime endDate)
        {
            return await Task.Run(() =>
            {
                return new List<SaveGameName>();
            });
        }
    }
}
