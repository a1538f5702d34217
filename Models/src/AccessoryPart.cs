namespace Models
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds one accessory read from a save file, with its paint colours kept as the raw strings
    /// they were read as; only the id and nameless code are set by the constructor, so every other
    /// string field stays null until assigned.
    /// </summary>
    public class AccessoryPart
    {
        private int idAccessory;
        private string accessoryNamelessCode;
        /// <summary>
        /// Starts as an empty dictionary rather than null, so callers can add entries at once;
        /// assigning the property with null replaces it and drops that guarantee.
        /// </summary>
        private Dictionary<string, int> locationLine = new Dictionary<string, int>();
        private string accessoryType;
        /// <summary>
        /// Stored as read, with no range check on the value.
        /// </summary>
        private float wear;
        private string accessoryDataPath;
        private string mask_r_color;
        private string mask_g_color;
        private string mask_b_color;
        private string flake_color;
        private string flip_color;
        private string base_color;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessoryPart" /> class.
        /// </summary>
        public AccessoryPart(int id_accessory, string nameless)
        {
            // The constructor does no validation, so a null nameless code or any id is kept as
            // given.
            this.idAccessory = id_accessory;
            this.accessoryNamelessCode = nameless;
        }

        /// <summary>
        /// Gets or sets the idAccessory.
        /// </summary>
        /// <value>The idAccessory.</value>
        public int IdAccessoryPart
        {
            get { return this.idAccessory; }
            set { this.idAccessory = value; }
        }

        /// <summary>
        /// Gets or sets the accessoryNamelessCode.
        /// </summary>
        /// <value>The accessoryNamelessCode.</value>
        public string AccessoryNamelessCode
        {
            get { return this.accessoryNamelessCode; }
            set { this.accessoryNamelessCode = value; }
        }

        /// <summary>
        /// Gets or sets the locationLine.
        /// </summary>
        /// <value>The locationLine.</value>
        public Dictionary<string, int> LocationLine
        {
            get { return this.locationLine; }
            set { this.locationLine = value; }
        }

        /// <summary>
        /// Gets or sets the accessoryType.
        /// </summary>
        /// <value>The accessoryType.</value>
        public string AccessoryType
        {
            get { return this.accessoryType; }
            set { this.accessoryType = value; }
        }

        /// <summary>
        /// Gets or sets the wear.
        /// </summary>
        /// <value>The wear.</value>
        public float Wear
        {
            get { return this.wear; }
            set { this.wear = value; }
        }

        /// <summary>
        /// Gets or sets the accessoryDataPath.
        /// </summary>
        /// <value>The accessoryDataPath.</value>
        public string AccessoryDataPath
        {
            get { return this.accessoryDataPath; }
            set { this.accessoryDataPath = value; }
        }

        /// <summary>
        /// Gets or sets the maskRcolor.
        /// </summary>
        /// <value>The maskRcolor.</value>
        public string Mask_r_color
        {
            get { return this.mask_r_color; }
            set { this.mask_r_color = value; }
        }

        /// <summary>
        /// Gets or sets the maskGcolor.
        /// </summary>
        /// <value>The maskGcolor.</value>
        public string Mask_g_color
        {
            get { return this.mask_g_color; }
            set { this.mask_g_color = value; }
        }

        /// <summary>
        /// Gets or sets the maskBcolor.
        /// </summary>
        /// <value>The maskBcolor.</value>
        public string Mask_b_color
        {
            get { return this.mask_b_color; }
            set { this.mask_b_color = value; }
        }

        /// <summary>
        /// Gets or sets the flakeColor.
        /// </summary>
        /// <value>The flakeColor.</value>
        public string Flake_color
        {
            get { return this.flake_color; }
            set { this.flake_color = value; }
        }

        /// <summary>
        /// Gets or sets the flipColor.
        /// </summary>
        /// <value>The flipColor.</value>
        public string Flip_color
        {
            get { return this.flip_color; }
            set { this.flip_color = value; }
        }

        /// <summary>
        /// Gets or sets the baseColor.
        /// </summary>
        /// <value>The baseColor.</value>
        public string Base_color
        {
            get { return this.base_color; }
            set { this.base_color = value; }
        }
    }
}
