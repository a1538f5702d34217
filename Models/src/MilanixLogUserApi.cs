namespace Models
{
    using System.Collections.Generic;

    /// <summary>
    /// Donations and users data.
    /// </summary>
    public class EvneDorData
    {
        /// <summary>
        /// Gets or sets the list of Donations.
        /// </summary>
        /// <value>The Donations. </value>
        public List<NovaDonation> Donations { get; set; }

        /// <summary>
        /// Gets or sets the list of Users.
        /// </summary>
        /// <value>The Users. </value>
        public List<NovaUser> Users { get; set; }
    }

    /// <summary>
    /// User data.
    /// </summary>
    public class NovaUser
    {
        /// <summary>
        /// Gets or sets the user Name.
        /// </summary>
        /// <value> The Username. </value>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the data as joined in the VTC.
        /// </summary>
        /// <value> The Joined_company. </value>
        public string Joined_company { get; set; }

        /// <summary>
        /// Gets or sets the SteamId.
        /// </summary>
        /// <value> The SteamId. </value>
        public string Steam_id { get; set; }

        /// <summary>
        /// Gets or sets the assigned vtc Id.
        /// </summary>
        /// <value> The vtc Id. </value>
        public int Vtc_id { get; set; }
    }
}
