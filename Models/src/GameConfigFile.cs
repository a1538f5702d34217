namespace Models
{
    /// <summary>
    /// Values of the game's config.cfg that the developer tools edit, with the file's path and raw
    /// lines, so the file can be written back with only the changed values.
    /// </summary>
    public class GameConfigFile
    {
        public string GameConfigPath { get; set; } = string.Empty;

        public string[] GameConfigLines { get; set; }

        public byte G_developer { get; set; }

        public byte G_console { get; set; }

        public byte G_save_format { get; set; }

        public byte G_suspension_auto_reset { get; set; }

        public byte R_buffer_page_size { get; set; }

        public byte G_traffic { get; set; }
    }
}
