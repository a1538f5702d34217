namespace Models
{
    using System;

    /// <summary>
    /// Aggregates the user's identity and the replies from several services; every reference field
    /// stays null until the matching lookup fills it.
    /// </summary>
    public class UserInformation
    {
        private string steamId;
        private bool isUserEnabled;
        private bool isVTLogVtcMember;
        private bool isTmpVtcMember;
        /// <summary>
        /// A DateTime default of DateTime.MinValue means no date has been set, so it should be
        /// checked before it is shown or compared.
        /// </summary>
        private DateTime vtcAcceptationDate;
        private SteamPlayer steamApiPlayer;
        private MemberDetails vtLogUser;
        /// <summary>
        /// May stay null when the lookup returns nothing, independently of the membership flags
        /// above.
        /// </summary>
        private UserProfile truckersMpResponse;
        /// <summary>
        /// The donation and user records are set separately, so one can be present while the other
        /// is null.
        /// </summary>
        private NovaDonation evneDorDonation;
        private NovaUser evneDorUser;

        /// <summary>
        /// Gets or sets the SteamId.
        /// </summary>
        /// <value>The SteamId.</value>
        public string SteamId
        {
            get { return this.steamId; }
            set { this.steamId = value; }
        }

        /// <summary>
        /// Gets or sets the IsUserEnabled.
        /// </summary>
        /// <value>The IsUserEnabled.</value>
        public bool IsUserEnabled
        {
            get { return this.isUserEnabled; }
            set { this.isUserEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the IsVTLogVtcMember.
        /// </summary>
        /// <value>The IsVTLogVtcMember.</value>
        public bool IsVTLogVtcMember
        {
            get { return this.isVTLogVtcMember; }
            set { this.isVTLogVtcMember = value; }
        }

        /// <summary>
        /// Gets or sets the IsTmpVtcMember.
        /// </summary>
        /// <value>IsTmpVtcMember.</value>
        public bool IsTmpVtcMember
        {
            get { return this.isTmpVtcMember; }
            set { this.isTmpVtcMember = value; }
        }

        /// <summary>
        /// Gets or sets the VtcAcceptationDate.
        /// </summary>
        /// <value>VtcAcceptationDate.</value>
        public DateTime VtcAcceptationDate
        {
            get { return this.vtcAcceptationDate; }
            set { this.vtcAcceptationDate = value; }
        }

        /// <summary>
        /// Gets or sets the steamApiPlayers.
        /// </summary>
        /// <value>steamApiPlayers.</value>
        public SteamPlayer SteamApiPlayer
        {
            get { return this.steamApiPlayer; }
            set { this.steamApiPlayer = value; }
        }

        /// <summary>
        /// Gets or sets the VtLogUsers.
        /// </summary>
        /// <value>VtLogUsers.</value>
        public MemberDetails VtLogUser
        {
            get { return this.vtLogUser; }
            set { this.vtLogUser = value; }
        }

        /// <summary>
        /// Gets or sets the truckersMpResponses.
        /// </summary>
        /// <value>truckersMpResponses.</value>
        public UserProfile TruckersMpResponse
        {
            get { return this.truckersMpResponse; }
            set { this.truckersMpResponse = value; }
        }

        /// <summary>
        /// Gets or sets the evneDorDonations.
        /// </summary>
        /// <value>evneDorDonations.</value>
        public NovaDonation EvneDorDonation
        {
            get { return this.evneDorDonation; }
            set { this.evneDorDonation = value; }
        }

        /// <summary>
        /// Gets or sets the evneDorUsers.
        /// </summary>
        /// <value>evneDorUsers.</value>
        public NovaUser EvneDorUser
        {
            get { return this.evneDorUser; }
            set { this.evneDorUser = value; }
        }
    }
}
