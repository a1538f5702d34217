namespace Models
{
    /// <summary>
    /// One donation record; the date is kept as the raw string received and is not parsed here.
    /// </summary>
    public class NovaDonation
    {
        /// <summary>
        /// Gets or sets the UserName.
        /// </summary>
        /// <value> The UserName. </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the SteamId.
        /// </summary>
        /// <value> The SteamId. </value>
        public string SteamId { get; set; }

        /// <summary>
        /// Gets or sets the Email.
        /// </summary>
        /// <value> The Email. </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the DonationDate.
        /// </summary>
        /// <value> The DonationDate. </value>
        public string DonationDate { get; set; }

        /// <summary>
        /// Gets or sets the DonationPlatform.
        /// </summary>
        /// <value> The DonationPlatform. </value>
        public string DonationPlatform { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has an access into PrivateMod Channel.
        /// </summary>
        /// <value> A value indicating whether this user has an access into PrivateMod Channel. </value>
        public bool HasPrivateModAccess { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Donation is Valid or not.
        /// </summary>
        /// <value> A value indicating whether this Donation is Valid or not. </value>
        public bool IsValidDonation { get; set; }
    }
}
