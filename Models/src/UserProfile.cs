/*
 * Mutable profile record linking identity, group data, ban state and a VtcInfo; every property is
 * set independently.
 */
namespace Models {
    public class UserProfile {
        public int Id {
            get;
            set;
        }
        public string Name {
            get;
            set;
        }
        public string Avatar {
            get;
            set;
        }
        public string SmallAvatar {
            get;
            set;
        }
        public string JoinDate {
            get;
            set;
        }
        /// <summary>
        /// The long SteamID64 and the string SteamID are separate properties that this class never
        /// keeps in sync.
        /// </summary>
        public long SteamID64 {
            get;
            set;
        }
        public string SteamID {
            get;
            set;
        }
        /// <summary>
        /// Typed as object, so any value can be stored and callers must cast it before use.
        /// </summary>
        public object DiscordSnowflake {
            get;
            set;
        }
        public string GroupName {
            get;
            set;
        }
        public string GroupColor {
            get;
            set;
        }
        public int GroupID {
            get;
            set;
        }
        public bool Banned {
            get;
            set;
        }
        /// <summary>
        /// Also object-typed; Banned, BannedUntil and BansCount have no cross-checks between them.
        /// </summary>
        public object BannedUntil {
            get;
            set;
        }
        public int BansCount {
            get;
            set;
        }
        public bool DisplayBans {
            get;
            set;
        }
        public VtcInfo Vtc {
            get;
            set;
        }
    }
}
