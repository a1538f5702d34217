using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Models;

namespace SyteZa
{
    /// <summary>
    /// Reading and writing of the game's and the profile's config files (lines like
    /// <c>uset g_developer "1"</c>), and the TruckersMP copy toggle's click.
    /// </summary>
    public partial class frmDeveloperTools
    {
        private const string ConfigFileName = "config.cfg";
        private const string LocalConfigFileName = "config_local.cfg";

        /// <summary>
        /// Reads the selected game's config.cfg (in its home folder), each time the form opens.
        /// </summary>
        private void SetGameOptions()
        {
            string path = Path.Combine(_gameConfig.GameHomeDirPath, ConfigFileName);
            string[] lines = File.ReadAllLines(path);
            _gameConfig.GameConfigFile = new GameConfigFile
            {
                GameConfigPath = path,
                GameConfigLines = lines,
                G_developer = ReadConfigValue(lines, "g_developer"),
                G_console = ReadConfigValue(lines, "g_console"),
                G_save_format = ReadConfigValue(lines, "g_save_format"),
                G_suspension_auto_reset = ReadConfigValue(lines, "g_suspension_auto_reset"),
                R_buffer_page_size = ReadConfigValue(lines, "r_buffer_page_size"),
                G_traffic = ReadConfigValue(lines, "g_traffic")
            };
        }

        /// <summary>
        /// Reads the selected profile's config.cfg and config_local.cfg, each time the form opens.
        /// </summary>
        private void SetProfileOptions()
        {
            string path = Path.Combine(_profileConfig.ProfileSelectedPath, ConfigFileName);
            string[] lines = File.ReadAllLines(path);
            _profileConfig.ProfileConfigFile = new ProfileConfig
            {
                ProfileConfigPath = path,
                ProfileConfigLines = lines,
                G_phys_mirrors = ReadConfigValue(lines, "g_phys_mirrors"),
                G_cargo_load_require_park_brake = ReadConfigValue(lines, "g_cargo_load_require_park_brake")
            };
            string localPath = Path.Combine(_profileConfig.ProfileSelectedPath, LocalConfigFileName);
            string[] localLines = File.ReadAllLines(localPath);
            _profileConfig.ProfileConfigLocalFile = new LocalProfileConfig
            {
                ProfileConfigLocalPath = localPath,
                ProfileConfigLocalLines = localLines,
                G_cam_window_lock = ReadConfigValue(localLines, "g_cam_window_lock"),
                R_steering_wheel = ReadConfigValue(localLines, "r_steering_wheel")
            };
        }

        /// <summary>
        /// The copy toggle works only when the TruckersMP game folder could be read; the path row
        /// shows only while a copy is used. The mod-update row has no job and stays hidden.
        /// </summary>
        private void SetTruckersMpOptions()
        {
            if (!_modTruckersMp)
            {
                chkTruckersMp.Enabled = false;
                lblTruckersMpMod.Enabled = false;
            }
            lblTruckersMpModPath.Visible = _isTruckersMpBeta;
            lblTruckersMpModPathValue.Visible = _isTruckersMpBeta;
            lblTruckersMpModUpdate.Visible = false;
            chkTruckersMpModUpdate.Visible = false;
            lblTruckersMpModUpdateValue.Visible = false;
            lblTruckersMpModUpdateHelp.Visible = false;
        }

        /// <summary>
        /// Detaches the switch handlers while the values are shown, so showing them changes nothing.
        /// </summary>
        private void UpdateEventSuspend()
        {
            RemoveEventHandler();
        }

        /// <summary>
        /// The copy toggle does not check itself (AutoCheck off): a click flips it, which starts
        /// the copy or the switch back.
        /// </summary>
        private void ChkModTmpClick(object sender, EventArgs e)
        {
            chkTruckersMp.Checked = !chkTruckersMp.Checked;
        }

        /// <summary>
        /// Writes the changed values into the game's and the profile's config files; only the lines
        /// whose value changed are rewritten.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            GameConfigFile game = _gameConfig.GameConfigFile;
            game.GameConfigLines = WriteConfigFile(game.GameConfigPath, game.GameConfigLines,
                ("g_developer", game.G_developer), ("g_console", game.G_console),
                ("g_save_format", game.G_save_format), ("g_suspension_auto_reset", game.G_suspension_auto_reset),
                ("r_buffer_page_size", game.R_buffer_page_size), ("g_traffic", game.G_traffic));

            ProfileConfig profile = _profileConfig.ProfileConfigFile;
            profile.ProfileConfigLines = WriteConfigFile(profile.ProfileConfigPath, profile.ProfileConfigLines,
                ("g_phys_mirrors", profile.G_phys_mirrors),
                ("g_cargo_load_require_park_brake", profile.G_cargo_load_require_park_brake));

            LocalProfileConfig local = _profileConfig.ProfileConfigLocalFile;
            local.ProfileConfigLocalLines = WriteConfigFile(local.ProfileConfigLocalPath, local.ProfileConfigLocalLines,
                ("g_cam_window_lock", local.G_cam_window_lock), ("r_steering_wheel", local.R_steering_wheel));

            _hasChanges = false;
        }

        private static Regex ConfigLine(string name)
        {
            return new Regex("^\\s*uset\\s+" + name + "\\s+\"([^\"]*)\"", RegexOptions.IgnoreCase);
        }

        /// <summary>The value of a <c>uset name "value"</c> line, 0 when missing.</summary>
        private static byte ReadConfigValue(string[] lines, string name)
        {
            Regex regex = ConfigLine(name);
            Match match = lines.Select(l => regex.Match(l)).FirstOrDefault(m => m.Success);
            return match != null && double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
                ? Convert.ToByte(value)
                : (byte)0;
        }

        /// <summary>
        /// Replaces the lines whose value differs (adding missing ones) and writes the file only
        /// when a line changed, keeping its line ends.
        /// </summary>
        private static string[] WriteConfigFile(string path, string[] lines, params (string Name, byte Value)[] values)
        {
            var result = lines.ToList();
            bool changed = false;
            foreach (var (name, value) in values)
            {
                Regex regex = ConfigLine(name);
                int index = result.FindIndex(l => regex.IsMatch(l));
                if ((index >= 0 ? ReadConfigValue(new[] { result[index] }, name) : 0) == value)
                {
                    continue;
                }
                string line = $"uset {name} \"{value}\"";
                if (index >= 0)
                {
                    result[index] = line;
                }
                else
                {
                    result.Add(line);
                }
                changed = true;
            }
            if (changed)
            {
                string newLine = File.ReadAllText(path).Contains("\r\n") ? "\r\n" : "\n";
                File.WriteAllText(path, string.Join(newLine, result) + newLine);
            }
            return result.ToArray();
        }
    }
}
