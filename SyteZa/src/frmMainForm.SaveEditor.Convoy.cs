using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Models;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// Save editor: GPS codes, convoy meeting points, trailers and trucks.
    /// </summary>
    public partial class frmMainForm
    {
        #region GPS codes and convoys

        /// <summary>The truck's and trailers' placements of the save read, as a GPS code (the format GPSPaste reads).</summary>
        private string CurrentGpsCode()
        {
            // GPS fields are read from SaveFileData, so form edits are committed and reparsed
            // first.
            CommitSaveData();
            ReparseSaveData();
            SaveGame data = UserGameSavesData.SaveFile.SaveFileData;
            List<string> fields = new List<string> { StringDefinitions.GPSCodeVerification, UserGameSelected.GameCode, data.TruckPlacement };
            // The trailer fields are written only while the assigned trailer is connected, and the
            // slave count only when it is above zero. A code can therefore hold 3, 4, or 5 plus
            // the slave count fields.
            if (data.AssignedTrailerConnected)
            {
                fields.Add(data.TrailerPlacement);
                if (data.SlaveTrailerPlacementQuantity > 0)
                {
                    fields.Add(data.SlaveTrailerPlacementQuantity.ToString());
                    fields.AddRange(data.SlaveTrailersPlacements);
                }
            }
            return string.Join("#", fields).EncryptString();
        }

        /// <summary>Copies the position of the save read to the clipboard as a GPS code.</summary>
        private void ExportConvoy()
        {
            if (IsSaveRead())
            {
                Clipboard.SetText(CurrentGpsCode());
                SetStatusMessage(MainFormDataProccess.ConvoyToolsSharedGPSCopied);
            }
        }

        private string ConvoyFile()
        {
            // There is one file per profile, named after the profile folder; each save overwrites
            // it.
            return Path.Combine(BackupsFolder(), StringDefinitions.ConvoysFolder, Path.GetFileName(selectedProfilePath) + ".txt");
        }

        /// <summary>Keeps the position of the save read, for LoadConvoy.</summary>
        private void SaveConvoy()
        {
            if (IsSaveRead())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ConvoyFile()));
                File.WriteAllText(ConvoyFile(), CurrentGpsCode());
                SetStatusMessage(MainFormDataProccess.ConvoyToolsPositionSaved);
            }
        }

        /// <summary>Puts the position kept by SaveConvoy back into the save read.</summary>
        private void LoadConvoy()
        {
            if (!IsSaveRead())
            {
                return;
            }
            if (!File.Exists(ConvoyFile()))
            {
                MessageBox.Show(MainFormDataProccess.ConvoyToolsNoPositionSaved, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The stored text is already an encrypted GPS code, so it goes through GPSPaste like a
            // pasted one.
            GPSPaste(File.ReadAllText(ConvoyFile()));
        }

        /// <summary>Moves the truck (and its trailers) to the chosen meeting point (column 3 of its row).</summary>
        private void ApplyConvoy()
        {
            string placement = RowText(cboConvoyLocation, 3);
            if (!IsSaveRead() || placement.Length == 0)
            {
                return;
            }
            // The meeting point is given twice, as truck and as trailer placement, with no slave
            // count.
            GPSPaste(string.Join("#", StringDefinitions.GPSCodeVerification, UserGameSelected.GameCode, placement, placement).EncryptString());
        }

        private void FillConvoySizes()
        {
            FillList(cboConvoySize, StringDefinitions.SheetConvoySizes, cboConvoyType, StringDefinitions.SheetConvoyTypes, cboConvoySize_SelectedIndexChanged);
        }

        private void FillConvoyLocations()
        {
            FillList(cboConvoyLocation, StringDefinitions.SheetConvoyLocations, cboConvoySize, StringDefinitions.SheetConvoySizes, cboConvoyLocation_SelectedIndexChanged);
        }

        #endregion

        #region Trailers and trucks

        private void FillBusinessCenters()
        {
            FillList(cboBusinessCenter, StringDefinitions.SheetCities, cboLocation, StringDefinitions.SheetCountries, cboBusinessCenter_SelectedIndexChanged);
        }

        private void FillBases()
        {
            FillList(cboBase, StringDefinitions.SheetCompanies, cboBusinessCenter, StringDefinitions.SheetCities, cboBase_SelectedIndexChanged);
        }

        private void FillTrailers()
        {
            FillList(cboTrailer, StringDefinitions.SheetTrailers, cboBase, StringDefinitions.SheetCompanies, cboTrailer_SelectedIndexChanged);
            // The button starts disabled after each refill; UpdateAddTrailerButton may enable it
            // again.
            btnAddTrailer.Enabled = false;
            UpdateAddTrailerButton();
        }

        /// <summary>Adds an owned trailer of the chosen kind: a copy of a trailer of the save with the chosen definition.</summary>
        private void AddTrailer()
        {
            string definition = RowText(cboTrailer, 3);
            if (IsSaveRead() && definition.Length > 0)
            {
                AddVehicle(StringDefinitions.PlayerTrailersKey, StringDefinitions.AssignedTrailerKey, "trailer", definition);
            }
        }

        /// <summary>Adds an owned truck: a copy of the truck in use.</summary>
        private void AddTruck()
        {
            if (IsSaveRead())
            {
                // A null definition keeps the copy unchanged, accessories included.
                AddVehicle(StringDefinitions.PlayerTrucksKey, StringDefinitions.AssignedTruckKey, "vehicle", null);
            }
        }

        private void RemoveTrailer()
        {
            if (IsSaveRead())
            {
                RemoveVehicle(StringDefinitions.PlayerTrailersKey, StringDefinitions.AssignedTrailerKey);
            }
        }

        private void RemoveTruck()
        {
            if (IsSaveRead())
            {
                RemoveVehicle(StringDefinitions.PlayerTrucksKey, StringDefinitions.AssignedTruckKey);
            }
        }

        /// <summary>
        /// Sets the cargo of the player's job by weight: frmEditWeight turns the kilograms typed into units of the
        /// job's unit weight in grams (the assigned trailer's cargo_mass over the job's units_count); both are written.
        /// </summary>
        private void EditCargoWeight()
        {
            if (!IsSaveRead())
            {
                return;
            }
            CommitSaveData();
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            Tuple<int, int> player = SaveFileLines.Units(lines, "player").FirstOrDefault();
            int unitsLine = ReferencedUnitLine(lines, player, StringDefinitions.CurrentJobKey, StringDefinitions.UnitsCountKey);
            int massLine = ReferencedUnitLine(lines, player, StringDefinitions.AssignedTrailerKey, StringDefinitions.CargoMassKey);
            float units = 0, mass = 0;
            // Both values must parse with the invariant culture and be above zero; this also keeps
            // the division below from dividing by zero.
            if (unitsLine < 0 || massLine < 0
                || !float.TryParse(SaveFileLines.Value(lines[unitsLine]), NumberStyles.Float, CultureInfo.InvariantCulture, out units)
                || !float.TryParse(SaveFileLines.Value(lines[massLine]), NumberStyles.Float, CultureInfo.InvariantCulture, out mass)
                || units <= 0 || mass <= 0)
            {
                MessageBox.Show(MainFormDataProccess.FleetNoCargo, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Grams per unit are the cargo mass in kilograms times 1000 over the unit count. For
            // example, 20000 kg over 10 units gives 2000000 g.
            float unitWeight = mass * 1000 / units;
            using (frmEditWeight editWeight = new frmEditWeight(unitWeight))
            {
                if (editWeight.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Values are written with the invariant culture, the same one used to parse them.
                lines[unitsLine] = SaveFileLines.WithValue(lines[unitsLine], editWeight.unitsCount.ToString(CultureInfo.InvariantCulture));
                // The mass is rebuilt from the new count so the weight per unit stays the same.
                // For example, 12 units of 2000000 g give 24000 kg.
                lines[massLine] = SaveFileLines.WithValue(lines[massLine], (editWeight.unitsCount * unitWeight / 1000).ToString(CultureInfo.InvariantCulture));
                MarkEdited(StringDefinitions.VehiclesSection);
                SetStatusMessage(MainFormDataProccess.FleetCargoWeightSet + editWeight.unitsCount);
            }
        }

        /// <summary>Line of <paramref name="key"/> in the unit that the owner's <paramref name="referenceKey"/> names, or -1.</summary>
        private static int ReferencedUnitLine(List<string> lines, Tuple<int, int> owner, string referenceKey, string key)
        {
            int referenceLine = owner == null ? -1 : SaveFileLines.Find(lines, owner, referenceKey);
            // The reference line's value is the name of the unit it points to.
            Tuple<int, int> unit = referenceLine < 0 ? null : SaveFileLines.Unit(lines, SaveFileLines.Value(lines[referenceLine]));
            return unit == null ? -1 : SaveFileLines.Find(lines, unit, key);
        }

        /// <summary>
        /// Copies the unit in use (or the player's first one) under a new name after it, and adds the
        /// name to the player's list; a trailer copy gets the definition given and no accessories.
        /// </summary>
        private void AddVehicle(string listKey, string assignedKey, string className, string definition)
        {
            CommitSaveData();
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            Tuple<int, int> player = SaveFileLines.Units(lines, "player").FirstOrDefault();
            List<string> owned = player == null ? new List<string>() : SaveFileLines.Array(lines, player, listKey);
            int assignedLine = SaveFileLines.Find(lines, player, assignedKey);
            // A value of "null" means nothing is in use, so the player's first owned unit is
            // copied instead.
            string source = assignedLine >= 0 && SaveFileLines.Value(lines[assignedLine]) != "null" ? SaveFileLines.Value(lines[assignedLine]) : owned.FirstOrDefault();
            Tuple<int, int> sourceUnit = source == null ? null : SaveFileLines.Unit(lines, source);
            if (sourceUnit == null)
            {
                MessageBox.Show(MainFormDataProccess.FleetNoVehicleToCopy, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string name = SaveFileLines.NewUnitName(lines);
            // Item1 and Item2 are the unit's first and last line, both included.
            List<string> copy = lines.GetRange(sourceUnit.Item1, sourceUnit.Item2 - sourceUnit.Item1 + 1);
            copy[0] = className + " : " + name + " {";
            if (definition != null)
            {
                // Indexed accessory lines are dropped and their count line is set to 0 below, so
                // the copy has no accessories.
                copy = copy.Where(line => !(SaveFileLines.Key(line) ?? string.Empty).StartsWith(StringDefinitions.AccessoriesKey + "[", StringComparison.Ordinal)).ToList();
                // The loop starts at 1 so the rewritten header line is kept.
                for (int i = 1; i < copy.Count; i++)
                {
                    string key = SaveFileLines.Key(copy[i]);
                    copy[i] = key == StringDefinitions.TrailerDefinitionKey ? SaveFileLines.WithValue(copy[i], definition)
                        : key == StringDefinitions.AccessoriesKey ? SaveFileLines.WithValue(copy[i], "0")
                        : key == StringDefinitions.SlaveTrailerKey ? SaveFileLines.WithValue(copy[i], "null") : copy[i];
                }
            }
            // The copy goes straight after the source unit, with one blank line before it.
            lines.InsertRange(sourceUnit.Item2 + 1, new[] { string.Empty }.Concat(copy));
            // The insertion can shift the player unit when it lies after the source, so its line
            // range is looked up again before the list is written.
            player = SaveFileLines.Units(lines, "player").First();
            owned.Add(name);
            SaveFileLines.SetArray(lines, player, listKey, owned);
            MarkEdited(StringDefinitions.VehiclesSection);
            ReparseSaveData();
            SetStatusMessage(MainFormDataProccess.FleetVehicleAdded + name);
        }

        /// <summary>Removes the player's last vehicle of a list that is not in use, with its unit.</summary>
        private void RemoveVehicle(string listKey, string assignedKey)
        {
            CommitSaveData();
            List<string> lines = UserGameSavesData.SaveFile.SaveFileEditable;
            Tuple<int, int> player = SaveFileLines.Units(lines, "player").FirstOrDefault();
            List<string> owned = player == null ? new List<string>() : SaveFileLines.Array(lines, player, listKey);
            int assignedLine = SaveFileLines.Find(lines, player, assignedKey);
            string assigned = assignedLine >= 0 ? SaveFileLines.Value(lines[assignedLine]) : null;
            // The unit in use is never removed; an empty list, or one holding only that unit,
            // gives the warning.
            string removed = owned.LastOrDefault(name => name != assigned);
            if (removed == null)
            {
                MessageBox.Show(MainFormDataProccess.FleetNoVehicleToRemove, SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            owned.Remove(removed);
            SaveFileLines.SetArray(lines, player, listKey, owned);
            // The unit is looked up only after SetArray, because shortening the player's list can
            // move every line after it.
            Tuple<int, int> unit = SaveFileLines.Unit(lines, removed);
            // A listed name with no unit is still dropped from the list.
            if (unit != null)
            {
                bool blankBefore = unit.Item1 > 0 && lines[unit.Item1 - 1].Trim().Length == 0;
                lines.RemoveRange(blankBefore ? unit.Item1 - 1 : unit.Item1, unit.Item2 - unit.Item1 + (blankBefore ? 2 : 1));
            }
            MarkEdited(StringDefinitions.VehiclesSection);
            ReparseSaveData();
            SetStatusMessage(MainFormDataProccess.FleetVehicleRemoved + removed);
        }

        #endregion
    }
}
