namespace Models
{
    /// <summary>
    /// A city row of a profile's routes database: the game (company) it belongs to, the map file
    /// (province) it came from, and its name.
    /// </summary>
    public partial class CityModel
    {
        public string CompanyCode { get; set; } = string.Empty;

        public string Province { get; set; } = string.Empty;

        public string CityName { get; set; } = string.Empty;
    }
}
