/*
 * Plain mutable holder that combines a UserProfile, a GamePaths pair and display options; nothing
 * here is validated or derived.
 */
namespace Models {
    public class AppConfig {
        public bool Error {
            get;
            set;
        }
        public UserProfile Response {
            get;
            set;
        }
        public GamePaths Games {
            get;
            set;
        }
        /// <summary>
        /// InstallPath, Theme and Lang default to null, not to an empty string.
        /// </summary>
        public string InstallPath {
            get;
            set;
        }
        public string Theme {
            get;
            set;
        }
        public bool CloseOnLaunch {
            get;
            set;
        }
        public bool SeasonEffects {
            get;
            set;
        }
        public string Lang {
            get;
            set;
        }
    }
}
