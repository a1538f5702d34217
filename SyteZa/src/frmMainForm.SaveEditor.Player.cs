using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using ContentSync;
using Game.ModManagement;
using Models;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Save editor: level, skills, money, experience, save-wide edits, visited cities and the player's identity.
    /// </summary>
    public partial class frmMainForm
    {
        /// <summary>Images of a skill step: lit / dimmed (keys from StringDefinitions.ImgName).</summary>
        private readonly Dictionary<string, Image> skillsActions = new Dictionary<string, Image>();
        /// <summary>ADR box images, on (by box name) and off (box name + OffKey).</summary>
        private readonly Dictionary<string, Image> skillsOn = new Dictionary<string, Image>();
        private readonly Dictionary<string, Image> skillsOff = new Dictionary<string, Image>();
        private readonly Dictionary<string, Image> imgSkillIcons = new Dictionary<string, Image>();

        /// <summary>The number typed in txtEditValue (experience to add).</summary>
        private int editValue;

        #region Skills and level

        /// <summary>Plain one-colour images for lit and dimmed steps (no art ships with the program).</summary>
        private void LoadSkillImages()
        {
            skillsActions[StringDefinitions.ImgName.PlusOnImgName()] = SolidImage(Color.ForestGreen);
            skillsActions[StringDefinitions.ImgName.MinusOnImgName()] = SolidImage(Color.Gainsboro);
            // This is the same Bitmap instance as the lit step image, so both entries change or go
            // away together. skillsActions must be filled first or the indexer throws.
            imgSkillIcons[Types.Enumerates.SkillMaximumNoteString()] = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
            foreach (string box in chkChecksSetsBoxes.Keys)
            {
                skillsOn[box] = SolidImage(Color.ForestGreen);
                skillsOff[box + StringDefinitions.OffKey] = SolidImage(Color.Gainsboro);
            }
        }

        /// <summary>
        /// The caller owns the 14×14 bitmap. Only the Graphics used to paint it is disposed here.
        /// </summary>
        private static Image SolidImage(Color color)
        {
            Bitmap bitmap = new Bitmap(14, 14);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
            }
            return bitmap;
        }

        private void ResetSkillImages()
        {
            foreach (PictureBox step in picSkillsPictureBoxes.Values)
            {
                // TryGetValue lets this run before LoadSkillImages; the steps then show no image.
                step.Image = skillsActions.TryGetValue(StringDefinitions.ImgName.MinusOnImgName(), out Image off) ? off : null;
            }
        }

        /// <summary>
        /// Before the skills are counted again: points used start at zero, the steps are dimmed, and the
        /// points earned are the profile's level, worked out from the save's experience by ProfileService.
        /// </summary>
        private void LoadPlayerProfile()
        {
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            data.SkillPointsUsed = 0;
            ResetSkillImages();

            // With no profile record loaded, a new ProfileData is created and stored, so the level
            // it gets is kept for later reads.
            ProfileData profileData = UserGameProfilesData.ProfileFileData ?? new ProfileData();
            profileService.UpdateExperience(profileData, new ExperienceInfo { ExperiencePoints = data.ExperiencePoints }, UserGameSelected.GameCode);
            UserGameProfilesData.ProfileFileData = profileData;
            data.SkillPointsEarned = profileData.ProfileLevelData[StringTable.LoadString136()];
        }

        /// <summary>Fills the skills to level 6 and checks the ADR classes, while points remain.</summary>
        private void MaximizeSkills()
        {
            if (!IsSaveRead())
            {
                return;
            }
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            // ADR classes take a point each before any skill is levelled. When used exceeds
            // earned, free is zero or negative and nothing changes.
            int free = data.SkillPointsEarned - data.SkillPointsUsed;
            // Keys are copied with ToList because values are set inside the loop, and changing a
            // Dictionary while enumerating its Keys can throw InvalidOperationException.
            foreach (string adr in data.PlayerAdrSkills.Keys.ToList())
            {
                if (!data.PlayerAdrSkills[adr] && free > 0)
                {
                    data.PlayerAdrSkills[adr] = true;
                    free--;
                }
            }
            // Each pass raises by one every skill at or below that pass's level, in key order, so
            // the points go to the lowest skills first. For example, two skills at 0 and 3 with 4
            // free points end at 4 and 3.
            for (int level = 0; level < 6; level++)
            {
                foreach (string skill in data.PlayerSkills.Keys.ToList())
                {
                    if (data.PlayerSkills[skill] <= level && data.PlayerSkills[skill] < 6 && free > 0)
                    {
                        data.PlayerSkills[skill]++;
                        free--;
                    }
                }
            }
            MarkEdited(StringDefinitions.SkillsSection);
            RefreshPlayerData();
        }

        private void ResetSkills()
        {
            if (!IsSaveRead())
            {
                return;
            }
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            foreach (string skill in data.PlayerSkills.Keys.ToList())
            {
                data.PlayerSkills[skill] = 0;
            }
            foreach (string adr in data.PlayerAdrSkills.Keys.ToList())
            {
                data.PlayerAdrSkills[adr] = false;
            }
            MarkEdited(StringDefinitions.SkillsSection);
            RefreshPlayerData();
        }

        #endregion

        #region Money and experience

        private void ApplyEditValue()
        {
            // NumberStyles.None accepts digits only, with no sign, spaces or separators. "-5",
            // "1,000" and values beyond int.MaxValue all give 0, so editValue is never negative.
            editValue = int.TryParse(txtEditValue.Text, NumberStyles.None, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        /// <summary>Adds the experience typed to the save; level and skill points follow.</summary>
        private void AddExperience()
        {
            if (!IsSaveRead())
            {
                return;
            }
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            // The sum is taken as long and capped at int.MaxValue. For example, 2,147,483,000 +
            // 1,000 gives 2,147,483,647.
            data.ExperiencePoints = (int)Math.Min(int.MaxValue, (long)data.ExperiencePoints + editValue);
            MarkEdited(StringDefinitions.SaveGame);
            RefreshPlayerData();
        }

        #endregion

        #region Save-wide edits

        /// <summary>Unlocks every garage and visits every city.</summary>
        private void UnlockAll()
        {
            UnlockGarages();
            UnlockCities();
        }

        /// <summary>Sets every wear value of the vehicles and trailers to 0.</summary>
        private void RepairVehicles()
        {
            // This matches plain wear keys and each element of a wear array, such as "x_wear[0]".
            EditVehicleLines(key => key.EndsWith("_wear", StringComparison.Ordinal) || key.Contains("_wear["), "0");
        }

        /// <summary>Fills the tank of every vehicle.</summary>
        private void RefuelVehicles()
        {
            EditVehicleLines(key => key == StringDefinitions.FuelKey, "1");
        }

        private void EditVehicleLines(Func<string, bool> isKey, string value)
        {
            if (!IsSaveRead())
            {
                return;
            }
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            // Lines are only rewritten in place, never added or removed, so the unit bounds and
            // LocationLines stay valid and no reparse follows.
            foreach (Tuple<int, int> unit in SaveFileLines.Units(lines, "vehicle").Concat(SaveFileLines.Units(lines, "trailer")))
            {
                for (int i = unit.Item1 + 1; i < unit.Item2; i++)
                {
                    string key = SaveFileLines.Key(lines[i]);
                    // A line whose next line is "key[...]" is an array's count line. It keeps its
                    // value, and only the elements below it get the new value.
                    bool isArrayCount = i + 1 < unit.Item2 && (SaveFileLines.Key(lines[i + 1]) ?? string.Empty).StartsWith(key + "[", StringComparison.Ordinal);
                    if (key != null && isKey(key) && !isArrayCount)
                    {
                        lines[i] = SaveFileLines.WithValue(lines[i], value);
                    }
                }
            }
            MarkEdited(StringDefinitions.VehiclesSection);
        }

        /// <summary>Every garage not owned becomes a small owned garage with one truck and one driver place.</summary>
        private void UnlockGarages()
        {
            if (!IsSaveRead())
            {
                return;
            }
            // The lines are brought up to date first because ReparseSaveData re-reads every value
            // from them. Money, experience or skills edited only in SaveFileData would otherwise
            // be lost.
            CommitSaveData();
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            // Units are walked from last to first because SetArray can add or remove lines,
            // shifting everything below it. Working upwards leaves the start and end lines of the
            // units still to visit unchanged.
            foreach (Tuple<int, int> unit in SaveFileLines.Units(lines, "garage").AsEnumerable().Reverse())
            {
                int status = SaveFileLines.Find(lines, unit, StringDefinitions.GarageStatusKey);
                if (status >= 0 && SaveFileLines.Value(lines[status]) == "0")
                {
                    lines[status] = SaveFileLines.WithValue(lines[status], "1");
                    // Drivers and vehicles each become a one-entry array holding "null", that is,
                    // one free place for each.
                    SaveFileLines.SetArray(lines, unit, StringDefinitions.GarageDriversKey, new[] { "null" });
                    SaveFileLines.SetArray(lines, unit, StringDefinitions.GarageVehiclesKey, new[] { "null" });
                }
            }
            MarkEdited(StringDefinitions.GaragesSection);
            // SetArray changed the line count, so the line numbers held in LocationLines must be
            // read again.
            ReparseSaveData();
        }

        /// <summary>Every city of the save becomes visited.</summary>
        private void UnlockCities()
        {
            if (!IsSaveRead())
            {
                return;
            }
            // Going through the grid keeps the boxes and the save's list in agreement. The list
            // becomes SaveCities even when the grid is empty.
            SelectAllChecks(true);
        }

        /// <summary>Empties every job offer of the save, so the game makes new ones.</summary>
        private void ClearJobs()
        {
            if (!IsSaveRead())
            {
                return;
            }
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            // Only values are replaced, so the line count stays the same and no reparse is needed.
            // A key missing from a unit is skipped.
            foreach (Tuple<int, int> unit in SaveFileLines.Units(lines, StringDefinitions.JobOfferUnit))
            {
                foreach (KeyValuePair<string, string> empty in StringDefinitions.EmptyJobOffer)
                {
                    int line = SaveFileLines.Find(lines, unit, empty.Key);
                    if (line >= 0)
                    {
                        lines[line] = SaveFileLines.WithValue(lines[line], empty.Value);
                    }
                }
            }
            MarkEdited(StringDefinitions.JobsSection);
        }

        #endregion

        #region Visited cities (checks grid)

        /// <summary>One box per city of the save, checked when visited.</summary>
        private void FillChecksGrid()
        {
            tlpChecksGrid.SuspendLayout();
            tlpChecksGrid.Controls.Clear();
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            foreach (string city in data.SaveCities)
            {
                // The box's Name is the city id that UpdateCheck writes to the save. Checked is
                // set here before any handler can be attached, so filling the grid writes nothing.
                CheckBox cityBox = new CheckBox { Name = city, Text = city, AutoSize = true, Checked = data.VisitedCities.Contains(city) };
                ColorCheck(cityBox);
                tlpChecksGrid.Controls.Add(cityBox);
            }
            SubscribeChecksGridEvents();
            tlpChecksGrid.ResumeLayout();
            FitGroup(tlpChecksGrid.Parent);
        }

        private void ColorCheck(CheckBox cityBox)
        {
            // Checked boxes take the colour from cboColorChecks only when its value is a Color;
            // all other boxes use the normal text colour.
            cityBox.ForeColor = cityBox.Checked && cboColorChecks.SelectedValue is Color color ? color : SystemColors.ControlText;
        }

        /// <summary>A city box changed: the city is added to or removed from the save's visited cities.</summary>
        private void UpdateCheck(CheckBox cityBox)
        {
            ColorCheck(cityBox);
            // The box is recoloured even when no save is read; the save is changed only when one
            // is.
            if (UserGameSavesData.SaveFile?.SaveFileData == null)
            {
                return;
            }
            // The city is removed before it is added, so it is never listed twice. A city checked
            // again moves to the end: [A, B] with A re-checked becomes [B, A].
            List<string> visited = UserGameSavesData.SaveFile.SaveFileData.VisitedCities.ToList();
            visited.Remove(cityBox.Name);
            if (cityBox.Checked)
            {
                visited.Add(cityBox.Name);
            }
            SetVisitedCities(visited);
        }

        /// <summary>
        /// The handler is taken off each box while it changes, so UpdateCheck does not rewrite the
        /// array and reparse once per city. One SetVisitedCities call follows instead.
        /// </summary>
        private void SelectAllChecks(bool isChecked)
        {
            foreach (Control control in tlpChecksGrid.Controls)
            {
                ((CheckBox)control).CheckedChanged -= chkChecksGrid_CheckedChanged;
                ((CheckBox)control).Checked = isChecked;
                ColorCheck((CheckBox)control);
                ((CheckBox)control).CheckedChanged += chkChecksGrid_CheckedChanged;
            }
            if (UserGameSavesData.SaveFile?.SaveFileData != null)
            {
                SetVisitedCities(isChecked ? UserGameSavesData.SaveFile.SaveFileData.SaveCities : new List<string>());
            }
        }

        /// <summary>Rewrites the economy's visited_cities (and its visit counts) to the list given.</summary>
        private void SetVisitedCities(IList<string> cities)
        {
            // The lines are updated first because this ends in ReparseSaveData. When economy is
            // missing, nothing is written and nothing is marked edited.
            CommitSaveData();
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            Tuple<int, int> economy = SaveFileLines.Units(lines, "economy").FirstOrDefault();
            if (economy == null)
            {
                return;
            }
            List<string> oldCities = SaveFileLines.Array(lines, economy, StringDefinitions.VisitedCitiesKey);
            List<string> oldCounts = SaveFileLines.Array(lines, economy, StringDefinitions.VisitedCitiesCountKey);
            // Visit counts follow their city by name, not by position. A city not visited before,
            // or one with no count at its old index, gets "1". For example, cities [A, B] with
            // counts [3, 5] rewritten to [B, C] give counts [5, 1].
            List<string> counts = cities.Select(city => oldCities.IndexOf(city) is int index && index >= 0 && index < oldCounts.Count ? oldCounts[index] : "1").ToList();

            // SetArray returns how many lines it added or removed, and the economy unit's end
            // moves by that amount so the counts array is still found inside it. For example,
            // going from 2 visited cities to 5 adds 3 lines, so Item2 grows by 3.
            int shift = SaveFileLines.SetArray(lines, economy, StringDefinitions.VisitedCitiesKey, cities.ToList());
            economy = Tuple.Create(economy.Item1, economy.Item2 + shift);
            SaveFileLines.SetArray(lines, economy, StringDefinitions.VisitedCitiesCountKey, counts);
            MarkEdited(StringDefinitions.CitiesSection);
            ReparseSaveData();
        }

        #endregion

        #region Identity (profile.sii)

        /// <summary>Fills the identity, fleet and convoy lists from the program's workbook.</summary>
        private void FillDataLists()
        {
            // Selection handlers stay off while the lists bind, so binding does not cascade. They
            // are re-attached with -= then += so a second call does not double them.
            UnsubscribeSelectionEvents();
            FillList(cboNationality, StringDefinitions.SheetNationalities, null, null);
            FillList(cboFaction, StringDefinitions.SheetFactions, null, null);
            FillList(cboRank, StringDefinitions.SheetBrands, null, null);
            FillList(cboRole, StringDefinitions.SheetMaps, null, null);
            FillList(cboSkin, StringDefinitions.SheetFaces, null, null);
            FillList(cboLogoCategory, StringDefinitions.SheetLogoCategories, null, null);
            FillList(cboLocation, StringDefinitions.SheetCountries, null, null);
            FillList(cboTrailerBodyType, StringDefinitions.SheetBodyTypes, null, null);
            FillList(cboConvoyType, StringDefinitions.SheetConvoyTypes, null, null);
            // The order matters: given names, family names and gender follow the nationality, and
            // each of subfaction, division and unit filters by the one above it.
            SelectGivenName(0);
            UpdateGivenName();
            UpdateFamilyName();
            UpdateGender();
            FillSubfactions();
            FillDivisions();
            FillUnits();
            SelectPlayerLogo(0);
            FillBusinessCenters();
            FillBases();
            FillTrailers();
            FillConvoySizes();
            FillConvoyLocations();
            foreach (KeyValuePair<ComboBox, EventHandler> handler in new Dictionary<ComboBox, EventHandler>
            {
                { cboLocation, cboLocation_SelectedIndexChanged }, { cboRank, cboRank_SelectedIndexChanged },
                { cboNationality, cboNationality_SelectedIndexChanged }, { cboFaction, cboFaction_SelectedIndexChanged },
                { cboRole, cboRole_SelectedIndexChanged }, { cboLogoCategory, cboLogoCategory_SelectedIndexChanged },
                { cboConvoyType, cboConvoyType_SelectedIndexChanged }
            })
            {
                handler.Key.SelectedIndexChanged -= handler.Value;
                handler.Key.SelectedIndexChanged += handler.Value;
            }
            txtEditValue.TextChanged -= txtEditValue_TextChanged;
            txtEditValue.TextChanged += txtEditValue_TextChanged;
        }

        /// <summary>
        /// Binds a combo to a workbook sheet (columns Value, Name, then the parent's value and any
        /// data), keeping the rows whose parent column equals the parent combo's value.
        /// </summary>
        private void FillList(ComboBox comboBox, string sheet, ComboBox parent, string parentColumn, EventHandler changed = null)
        {
            // The table is copied so renaming columns, removing the header row and filtering touch
            // only this copy.
            DataTable table = ExcelWorkbook.GetTable(AppDomain.CurrentDomain.BaseDirectory, sheet, false)?.Copy() ?? new DataTable(sheet);
            // With fewer than two columns, an empty Value/Name table is bound, so the ValueMember
            // and DisplayMember columns always exist.
            if (table.Columns.Count < 2)
            {
                table = new DataTable(sheet);
                table.Columns.Add(StringDefinitions.ValueColumn);
                table.Columns.Add(StringDefinitions.NameColumn);
            }
            else if (table.Rows.Count > 0 && table.Columns[0].ColumnName != StringDefinitions.ValueColumn)
            {
                // A sheet read without header names: its first row names the columns.
                for (int column = 0; column < table.Columns.Count; column++)
                {
                    // The first row's cells become column names. Two equal cells make the rename
                    // throw DuplicateNameException.
                    table.Columns[column].ColumnName = table.Rows[0][column].ToString();
                }
                table.Rows.RemoveAt(0);
            }

            // With no parent, or no parent value, the sentinel FirstValueSelected is used, which
            // means no filtering.
            string parentValue = parent?.SelectedValue?.ToString() ?? Configuration.FirstValueSelected();
            // The parent column is named after the parent's sheet. A sheet without that column is
            // shown unfiltered.
            if (parentColumn != null && table.Columns.Contains(parentColumn) && parentValue != Configuration.FirstValueSelected())
            {
                DataRow[] rows = table.Rows.Cast<DataRow>().Where(row => row[parentColumn].ToString() == parentValue).ToArray();
                DataTable filtered = table.Clone();
                foreach (DataRow row in rows)
                {
                    filtered.ImportRow(row);
                }
                table = filtered;
            }

            // The source is cleared before the members are set, so the members are never checked
            // against the old table's columns.
            comboBox.DataSource = null;
            comboBox.ValueMember = StringDefinitions.ValueColumn;
            comboBox.DisplayMember = StringDefinitions.NameColumn;
            comboBox.DataSource = table;
            // The handler is removed before it is added, so refilling never attaches it twice.
            if (changed != null)
            {
                comboBox.SelectedIndexChanged -= changed;
                comboBox.SelectedIndexChanged += changed;
            }
        }

        private static string RowText(ComboBox comboBox, int column)
        {
            return comboBox.SelectedItem is DataRowView row && row.Row.Table.Columns.Count > column ? row.Row[column].ToString() : string.Empty;
        }

        private void SelectGivenName(int index)
        {
            FillList(cboGivenName, StringDefinitions.SheetGivenNames, cboNationality, StringDefinitions.SheetNationalities);
            // An index past the list, including 0 on an empty list, is ignored. Setting it would
            // throw ArgumentOutOfRangeException.
            if (index < cboGivenName.Items.Count)
            {
                cboGivenName.SelectedIndex = index;
            }
        }

        /// <summary>The family names follow the nationality of the given name.</summary>
        private void UpdateGivenName()
        {
            // The family name chosen is kept across the refill. If it is no longer listed,
            // SelectedIndex is -1 and the first row is taken.
            object familyName = cboFamilyName.SelectedValue;
            FillList(cboFamilyName, StringDefinitions.SheetFamilyNames, cboNationality, StringDefinitions.SheetNationalities);
            if (familyName != null)
            {
                cboFamilyName.SelectedValue = familyName;
            }
            if (cboFamilyName.SelectedIndex < 0 && cboFamilyName.Items.Count > 0)
            {
                cboFamilyName.SelectedIndex = 0;
            }
            cboGivenName.SelectedIndexChanged -= cboGivenName_SelectedIndexChanged;
            cboGivenName.SelectedIndexChanged += cboGivenName_SelectedIndexChanged;
        }

        /// <summary>The gender follows the given name (its row's column 3).</summary>
        private void UpdateFamilyName()
        {
            if (cboGender.DataSource == null)
            {
                // The gender list is bound only once.
                FillList(cboGender, StringDefinitions.SheetGenders, null, null);
            }
            // Column 3 is the first data column after Value, Name and the parent value. An empty
            // string leaves the gender as it was.
            string gender = RowText(cboGivenName, 3);
            if (gender.Length > 0)
            {
                cboGender.SelectedValue = gender;
            }
            cboFamilyName.SelectedIndexChanged -= cboFamilyName_SelectedIndexChanged;
            cboFamilyName.SelectedIndexChanged += cboFamilyName_SelectedIndexChanged;
        }

        private void UpdateGender()
        {
            cboGender.SelectedIndexChanged -= cboGender_SelectedIndexChanged;
            cboGender.SelectedIndexChanged += cboGender_SelectedIndexChanged;
        }

        private void FillSubfactions()
        {
            FillList(cboSubfaction, StringDefinitions.SheetSubfactions, cboFaction, StringDefinitions.SheetFactions, cboSubfaction_SelectedIndexChanged);
        }

        private void FillDivisions()
        {
            FillList(cboDivision, StringDefinitions.SheetDivisions, cboSubfaction, StringDefinitions.SheetSubfactions, cboDivision_SelectedIndexChanged);
        }

        private void FillUnits()
        {
            FillList(cboUnit, StringDefinitions.SheetUnits, cboDivision, StringDefinitions.SheetDivisions, cboUnit_SelectedIndexChanged);
        }

        /// <summary>The company can be applied once a unit is chosen.</summary>
        private void UpdateUnit()
        {
            btnApplyFaction.Enabled = cboUnit.SelectedValue != null;
        }

        private void SelectPlayerLogo(int index)
        {
            // The handler is off while the list is rebound, so refilling does not write a logo to
            // the profile.
            cboPlayerLogo.SelectedIndexChanged -= cboPlayerLogo_SelectedIndexChanged;
            FillList(cboPlayerLogo, StringDefinitions.SheetLogos, cboLogoCategory, StringDefinitions.SheetLogoCategories);
            if (index < cboPlayerLogo.Items.Count)
            {
                cboPlayerLogo.SelectedIndex = index;
            }
            cboPlayerLogo.SelectedIndexChanged += cboPlayerLogo_SelectedIndexChanged;
        }

        private string ProfileFilePath()
        {
            return string.IsNullOrEmpty(selectedProfilePath) ? null : Path.Combine(selectedProfilePath, SiiText.ProfileFile);
        }

        /// <summary>Writes values into the profile's profile.sii (the player's name, face, company, brand, logo, map).</summary>
        private void SetProfileValues(params KeyValuePair<string, string>[] values)
        {
            string path = ProfileFilePath();
            // Only a text profile.sii is written; in any other case the user is warned and nothing
            // changes.
            if (path == null || !File.Exists(path) || !SaveFileLines.IsTextSave(path))
            {
                MessageBox.Show(frmMainMessages.MainFormProfileNotSelected, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> lines = SaveFileLines.Read(path, out string newLine);
            Tuple<int, int> profile = SaveFileLines.Units(lines, StringDefinitions.ProfileUnit).FirstOrDefault();
            foreach (KeyValuePair<string, string> value in values)
            {
                int line = SaveFileLines.Find(lines, profile, value.Key);
                // Empty values are skipped, so an empty combo keeps the file's value. ProfileValue
                // turns null into empty for this reason.
                if (line >= 0 && value.Value.Length > 0)
                {
                    lines[line] = SaveFileLines.WithValue(lines[line], value.Value);
                }
            }
            SaveFileLines.Write(path, lines, newLine);
            SetStatusMessage(frmMainMessages.MainFormProfileUpdated + cboProfiles.Text);
        }

        private static KeyValuePair<string, string> ProfileValue(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value ?? string.Empty);
        }

        /// <summary>The player's name (given and family name), gender and face.</summary>
        private void ApplyPlayerName()
        {
            // Trim drops the space left when one part is empty. An empty name is not written at
            // all, rather than written as an empty quote.
            string name = (cboGivenName.Text + " " + cboFamilyName.Text).Trim();
            SetProfileValues(ProfileValue(StringDefinitions.ProfileNameKey, name.Length == 0 ? string.Empty : SiiText.Quote(name)),
                ProfileValue(StringDefinitions.ProfileMaleKey, cboGender.SelectedValue?.ToString()),
                ProfileValue(StringDefinitions.ProfileFaceKey, cboSkin.SelectedValue?.ToString()));
        }

        /// <summary>The company's name: the unit chosen, with its division, subfaction and faction.</summary>
        private void ApplyFaction()
        {
            // Empty parts are dropped and the rest joined by single spaces, in the order unit,
            // division, subfaction, faction.
            string company = string.Join(" ", new[] { cboUnit.Text, cboDivision.Text, cboSubfaction.Text, cboFaction.Text }.Where(part => part.Length > 0));
            SetProfileValues(ProfileValue(StringDefinitions.ProfileCompanyKey, company.Length == 0 ? string.Empty : SiiText.Quote(company)));
        }

        private void ApplyRank()
        {
            // A read save is required here even though only profile.sii is written.
            if (cboRank.SelectedValue != null && UserGameSavesData.SaveFile != null)
            {
                SetProfileValues(ProfileValue(StringDefinitions.ProfileBrandKey, cboRank.SelectedValue.ToString()));
            }
        }

        private void ApplyRole()
        {
            if (cboRole.SelectedValue != null && UserGameSavesData.SaveFile != null)
            {
                // The map value is quoted; the brand and logo values are written as they are.
                SetProfileValues(ProfileValue(StringDefinitions.ProfileMapKey, SiiText.Quote(cboRole.SelectedValue.ToString())));
            }
        }

        private void ApplyPlayerLogo()
        {
            if (cboPlayerLogo.SelectedValue != null && UserGameSavesData.SaveFile != null)
            {
                SetProfileValues(ProfileValue(StringDefinitions.ProfileLogoKey, cboPlayerLogo.SelectedValue.ToString()));
            }
        }

        #endregion
    }
}
