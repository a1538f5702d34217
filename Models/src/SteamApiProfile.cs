namespace Models
{
    using System.Collections.Generic;

    /// <summary>
    /// Mirrors one player entry of the Steam player summary reply; property names match the JSON
    /// keys case-insensitively.
    /// </summary>
    public class SteamPlayer
    {
        /// <summary>
        /// Gets or sets the SteamId.
        /// Gets or sets the steamid.
        /// </summary>
        /// <value>The steamid.</value>
        public string Steamid { get; set; }

        /// <summary>
        /// Gets or sets the CommunityVisibilityState.
        /// Gets or sets the communityvisibilitystate.
        /// </summary>
        /// <value>The communityvisibilitystate.</value>
        public int CommunityVisibilityState { get; set; }

        /// <summary>
        /// Gets or sets the ProfileState.
        /// Gets or sets the profilestate.
        /// </summary>
        /// <value>The profilestate.</value>
        public int ProfileState { get; set; }

        /// <summary>
        /// Gets or sets the PersonaName.
        /// Gets or sets the personaname.
        /// </summary>
        /// <value>The personaname.</value>
        public string PersonaName { get; set; }

        /// <summary>
        /// Gets or sets the ProfileUrl.
        /// Gets or sets the profileurl.
        /// </summary>
        /// <value>The profileurl.</value>
        public string ProfileUrl { get; set; }

        /// <summary>
        /// Gets or sets the Avatar.
        /// Gets or sets the avatar.
        /// </summary>
        /// <value>The avatar.</value>
        public string Avatar { get; set; }

        /// <summary>
        /// Gets or sets the AvatarMedium.
        /// Gets or sets the avatarmedium.
        /// </summary>
        /// <value>The avatarmedium.</value>
        public string AvatarMedium { get; set; }

        /// <summary>
        /// Gets or sets the AvatarFull.
        /// Gets or sets the avatarfull.
        /// </summary>
        /// <value>The avatarfull.</value>
        public string AvatarFull { get; set; }

        /// <summary>
        /// Gets or sets the AvatarHash.
        /// Gets or sets the avatarhash.
        /// </summary>
        /// <value>The avatarhash.</value>
        public string AvatarHash { get; set; }

        /// <summary>
        /// Gets or sets the LastlogOff.
        /// Gets or sets the lastlogoff.
        /// </summary>
        /// <value>The lastlogoff.</value>
        public int LastlogOff { get; set; }

        /// <summary>
        /// Gets or sets the PersonaState.
        /// Gets or sets the personastate.
        /// </summary>
        /// <value>The personastate.</value>
        public int PersonaState { get; set; }

        /// <summary>
        /// Gets or sets the PrimaryClanId.
        /// Gets or sets the primaryclanid.
        /// </summary>
        /// <value>The primaryclanid.</value>
        public string PrimaryClanId { get; set; }

        /// <summary>
        /// Gets or sets the TimeCreated.
        /// Gets or sets the timecreated.
        /// </summary>
        /// <value>The timecreated.</value>
        public int TimeCreated { get; set; }

        /// <summary>
        /// Gets or sets the PersonaStateFlags.
        /// Gets or sets the personastateflags.
        /// </summary>
        /// <value>The personastateflags.</value>
        public int PersonaStateFlags { get; set; }

        /// <summary>
        /// Gets or sets the LocCountryCode.
        /// Gets or sets the loccountrycode.
        /// </summary>
        /// <value>The loccountrycode.</value>
        public string LocCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the LocStateCode.
        /// Gets or sets the locstatecode.
        /// </summary>
        /// <value>The locstatecode.</value>
        public string LocStateCode { get; set; }

        /// <summary>
        /// Gets or sets the LocCityId.
        /// Gets or sets the loccityid.
        /// </summary>
        /// <value>The loccityid.</value>
        public int LocCityId { get; set; }
    }

    /// <summary>
    /// Matches the players array inside the response object.
    /// </summary>
    public class SteamPlayersList
    {
        /// <summary>
        /// Gets or sets the Players.
        /// </summary>
        /// <value>The Players.</value>
        public List<SteamPlayer> Players { get; set; }
    }

    /// <summary>
    /// Top-level wrapper matching the outer response key of the reply.
    /// </summary>
    public class SteamPlayersResponse
    {
        /// <summary>
        /// Gets or sets the Response.
        /// </summary>
        /// <value>The Response.</value>
        public SteamPlayersList Response { get; set; }
    }
}
