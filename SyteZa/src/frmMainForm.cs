/*
 * Applies user edits to a loaded game save held in Globals.UserGameSavesData.SaveFile. Each edit
 * changes two things: the parsed values in SaveFileData and the matching text line in
 * SaveFileEditable. LocationLines maps each position label to the index of its line. GPSPaste
 * decodes a '#'-separated code and writes the truck, trailer and slave-trailer positions, and it
 * rolls both views back if it throws. The skill buttons and ADR checkboxes raise or lower levels
 * and keep SkillPointsUsed within SkillPointsEarned, refreshing the display through
 * ShowSkillPoints. SetMoneyAmount turns the entered amount into the stored account value, and the
 * MeasureItem handler sizes owner-drawn items from the font size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyteZa
{
    public partial class frmMainForm: Form
    {
        /// <summary>
        /// Paste the clipboard contents detecting a valid content
        /// </summary>
        private void GPSPaste(string code = null)
        {
            // Without a save read there is nothing to paste into; IsSaveRead tells the user so.
            if (!IsSaveRead())
                return;

            // Copies kept so the catches can put the lines and placements back if a later step
            // throws.
            var previousSaveGameFile = Globals.UserGameSavesData.SaveFile.SaveFileEditable.ToList();
            var previousTruckPlacement = Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement;
            var previousTrailerPlacement = Globals.UserGameSavesData.SaveFile.SaveFileData.TrailerPlacement;
            // ToList builds a separate list, so the writes by index into SlaveTrailersPlacements
            // further down leave this copy untouched for the restore in the outer catch.
            var previousSlaveTrailersPlacements = Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailersPlacements.ToList();

            try
            {
                // An explicit code takes priority over the clipboard. Clipboard.GetText returns an
                // empty string when the clipboard holds no text, and that input then fails
                // decryption below.
                var gpsToPaste = code ?? Clipboard.GetText();

                //Remove spaces
                gpsToPaste = gpsToPaste.Trim();

                // This starts empty and is only used if decryption succeeds, because the catch
                // below returns.
                var gpsPoints = new string[] { };

                try
                {
                    // Decoded layout, as read by the branches below: field 0 is the verification
                    // tag, 1 the game code, 2 the truck point, 3 the trailer point, 4 the slave
                    // point count and 5 onward the slave points.
                    gpsPoints = StringExtensions.DecryptString(gpsToPaste).Split('#');
                }
                catch
                {
                    // No field has been written yet at this point, so only the editable lines are
                    // reset before the user is told the code could not be read.
                    Globals.UserGameSavesData.SaveFile.SaveFileEditable = previousSaveGameFile;
                    MessageBox.Show(Properties.frmMainMessages.MainFormErrorPasteCode, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Split always returns at least one field, so index 0 exists. A code with fewer
                // than three fields carries no point and is reported as a paste error.
                if (gpsPoints[0].Equals(StringDefinitions.GPSCodeVerification) && gpsPoints.Length > 2)
                {
                    // A code made for a different game is refused. The message shows the game code
                    // it carries.
                    if (gpsPoints[1].Equals(Globals.UserGameSelected.GameCode))
                    {
                        // Three fields means the code holds only a truck point. The lengths 3, 4
                        // and above 4 are tested in separate ifs but cannot overlap, so exactly
                        // one block runs.
                        if (gpsPoints.Length == 3)
                        {
                            // When a trailer is attached, the single truck point also has to serve
                            // for the trailer and any slave trailers.
                            if (Globals.UserGameSavesData.SaveFile.SaveFileData.AssignedTrailerConnected)
                            {
                                // The user is always asked here, even with no slave trailers.
                                // Declining returns before any field or line has been written, so
                                // nothing needs to be restored.
                                if (MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSErrorLessGPSPoints, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    return;

                                // Only TruckPlacement changes in the parsed data. The assigned
                                // trailer line below gets the truck point in the editable text
                                // only, and TrailerPlacement keeps its old value.
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];

                                // Both branches write the assigned trailer line in the same way.
                                // The else branch also moves every slave trailer to the same
                                // point.
                                if (Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity == 0)
                                {
                                    Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.AssignedTrailerGPSLabel]] = StringDefinitions.TrailerGPSValue + gpsPoints[2];
                                }
                                else
                                {
                                    Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.AssignedTrailerGPSLabel]] = StringDefinitions.TrailerGPSValue + gpsPoints[2];

                                    // Holds one copy of the truck point for each slave trailer.
                                    // With 2 slave trailers it holds two identical entries.
                                    var slavePoints = new List<string>();

                                    for (var i = 0; i < Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity; i++)
                                    {
                                        slavePoints.Add(gpsPoints[2]);
                                    }

                                    // The loop stops at whichever limit comes first: the slave
                                    // trailer count, or the last slave line index in
                                    // LocationLines. trailerLine only enforces the limit. The line
                                    // written is computed as the first slave line plus i, which
                                    // gives the same index.
                                    for (int i = 0, trailerLine = Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel];
                                        i < Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity && trailerLine <= Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.LastSlaveTrailerGPSLabel];
                                        i++, trailerLine++)
                                    {

                                        Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailersPlacements[i] = slavePoints[i];
                                        // Each slave line is rebuilt from the label, its
                                        // zero-based index and the point. The first slave trailer
                                        // gets the label text followed by 0.
                                        Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel] + i] = StringDefinitions.SlaveTrailerGPSLabel + i + StringDefinitions.SlaveTrailerGPSValue + slavePoints[i];
                                    }
                                }
                                    
                            }
                            else
                            {
                                // With no trailer attached, only the truck position is written and
                                // no prompt is shown.
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];

                            }
                        }

                        // Four fields carry separate truck and trailer points but no slave points.
                        if (gpsPoints.Length == 4)
                        {
                            if (Globals.UserGameSavesData.SaveFile.SaveFileData.AssignedTrailerConnected)
                            {
                                // The warning appears only when slave trailers exist, because they
                                // will all be given the trailer point. A lone assigned trailer
                                // loses nothing.
                                if (Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity > 0)
                                {
                                    if (MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSErrorLessGPSPoints, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                        return;
                                }

                                // Unlike the three-field case, TrailerPlacement is updated here
                                // along with the truck.
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TrailerPlacement = gpsPoints[3];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];

                                if (Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity == 0)
                                {
                                    Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.AssignedTrailerGPSLabel]] = StringDefinitions.TrailerGPSValue + gpsPoints[3];
                                }
                                else
                                {
                                    Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.AssignedTrailerGPSLabel]] = StringDefinitions.TrailerGPSValue + gpsPoints[3];

                                    // Every slave trailer receives the assigned trailer's point,
                                    // field 3, instead of a position of its own.
                                    var slavePoints = new List<string>();

                                    for (var i = 0; i < Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity; i++)
                                    {
                                        slavePoints.Add(gpsPoints[3]);
                                    }

                                    // This uses the same limits as the three-field loop: the slave
                                    // count and the last slave line index.
                                    for (int i = 0, trailerLine = Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel];
                                        i < Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity && trailerLine <= Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.LastSlaveTrailerGPSLabel];
                                        i++, trailerLine++)
                                    {

                                        Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailersPlacements[i] = slavePoints[i];
                                        Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel] + i] = StringDefinitions.SlaveTrailerGPSLabel + i + StringDefinitions.SlaveTrailerGPSValue + slavePoints[i];
                                    }
                                }
                            }
                            else
                            {
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];

                            }
                        }

                        // More than four fields means the code carries a slave point count in
                        // field 4, with the slave points after it.
                        if (gpsPoints.Length > 4)
                        {
                            // Three cases follow: attached trailer with slaves, attached trailer
                            // without slaves, and no trailer. Only the first case reads field 4
                            // and fields 5 onward.
                            if (Globals.UserGameSavesData.SaveFile.SaveFileData.AssignedTrailerConnected && Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity > 0)
                            {
                                // byte.Parse throws on text that is not a number from 0 to 255.
                                // The outer catch then restores the save and reports the failure.
                                var slavePointCount = byte.Parse(gpsPoints[4]);
                                // The warning appears only when the save has more slave trailers
                                // than the code has points. Declining returns before anything is
                                // written.
                                if (Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity > slavePointCount)
                                {
                                    if (MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSErrorLessGPSPoints, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                        return;
                                }

                                // Truck and trailer are written only after the prompt, so
                                // declining leaves the save unchanged.
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TrailerPlacement = gpsPoints[3];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.AssignedTrailerGPSLabel]] = StringDefinitions.TrailerGPSValue + gpsPoints[3];

                                var slavePoints = new List<string>();

                                // Collects fields 5 onward in order. Their number is not compared
                                // with slavePointCount, and if there are fewer than the count
                                // claims, the index in the loops below throws into the outer
                                // catch.
                                for (var i = 5; i < gpsPoints.Length; i++)
                                {
                                    slavePoints.Add(gpsPoints[i]);
                                }

                                // When the code has at least as many points as there are slave
                                // trailers, the loop runs up to the code's count. The last slave
                                // line index then stops it at the save's own slave lines.
                                if (Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity <= slavePointCount)
                                {

                                    // Example: with 2 slave trailers, a count of 3 and a last
                                    // slave line two lines below the first, writes are made for i
                                    // = 0 and 1 only. The third point is not used.
                                    for (int i = 0, trailerLine = Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel];
                                        i < slavePointCount && trailerLine <= Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.LastSlaveTrailerGPSLabel];
                                        i++, trailerLine++)
                                    {
                                        Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailersPlacements[i] = slavePoints[i];
                                        Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel] + i] = StringDefinitions.SlaveTrailerGPSLabel + i + StringDefinitions.SlaveTrailerGPSValue + slavePoints[i];
                                    }
                                }
                                else
                                {
                                    // The code carries fewer points than there are slave trailers,
                                    // so the last point is repeated to fill the gap. With 4
                                    // trailers and a count of 2, addCoords is 2 and slavePointCount
                                    // becomes 4. This branch only runs when the trailer quantity
                                    // is larger, so the difference is positive.
                                    var addCoords = Convert.ToByte(Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity - slavePointCount);
                                    slavePointCount += addCoords;

                                    for (var i = 0; i < addCoords; i++)
                                    {
                                        // This repeats the last collected point. If field 4 named
                                        // a count but no points followed, the list is empty, the
                                        // index becomes -1 and the exception reaches the outer
                                        // catch.
                                        slavePoints.Add(slavePoints[slavePoints.Count - 1]);
                                    }

                                    // After padding, slavePointCount equals the slave trailer
                                    // count, so every slave line within the line range gets a
                                    // point.
                                    for (int i = 0, trailerLine = Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel];
                                        i < slavePointCount && trailerLine <= Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.LastSlaveTrailerGPSLabel];
                                        i++, trailerLine++)
                                    {
                                        Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailersPlacements[i] = slavePoints[i];
                                        Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.FirstSlaveTrailerGPSLabel] + i] = StringDefinitions.SlaveTrailerGPSLabel + i + StringDefinitions.SlaveTrailerGPSValue + slavePoints[i];
                                    }
                                }

                            }
                            else if(Globals.UserGameSavesData.SaveFile.SaveFileData.AssignedTrailerConnected && Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailerPlacementQuantity == 0)
                            {
                                // With an attached trailer and no slave trailers, fields 4 and
                                // onward are not read.
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TrailerPlacement = gpsPoints[3];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.AssignedTrailerGPSLabel]] = StringDefinitions.TrailerGPSValue + gpsPoints[3];
                            }
                            else
                            {
                                // With no trailer attached, only the truck is moved, whatever
                                // extra points the code carries.
                                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = gpsPoints[2];
                                Globals.UserGameSavesData.SaveFile.SaveFileEditable[Globals.UserGameSavesData.SaveFile.SaveFileData.LocationLines[StringDefinitions.TruckGPSLabel]] = StringDefinitions.TruckGPSValue + gpsPoints[2];
                            }
                        }

                        // This success message appears after whichever length branch ran,
                        // including the paths where only the truck moved.
                        MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSPastedSuccess, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The mismatch message puts the code's game field right after the
                        // localized text.
                        MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSErrorGameSelected + gpsPoints[1], Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }
                else
                {
                    // When the first field contains appName, the decrypted text is split again on
                    // ';' so the message shows the first ';' field. Otherwise it shows the first
                    // '#' field as it was decoded.
                    if (gpsPoints[0].Contains(StringDefinitions.appName))
                        gpsPoints = StringExtensions.DecryptString(gpsToPaste).Split(';');

                    MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSPasteError + StringDefinitions.ClipBoardOrigin + gpsPoints[0], Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // Put the save and its placements back to the copies taken before the paste, then
                // log and report the failure.
                Globals.UserGameSavesData.SaveFile.SaveFileEditable = previousSaveGameFile;
                Globals.UserGameSavesData.SaveFile.SaveFileData.TruckPlacement = previousTruckPlacement;
                Globals.UserGameSavesData.SaveFile.SaveFileData.TrailerPlacement = previousTrailerPlacement;
                Globals.UserGameSavesData.SaveFile.SaveFileData.SlaveTrailersPlacements = previousSlaveTrailersPlacements;
                // Only the exception message is logged. The user sees a generic paste error.
                ActionsLog.WriteExceptionLog(e.Message);
                MessageBox.Show(Properties.MainFormDataProccess.ConvoyToolsSharedGPSPastedError, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Skill Plus, Increase the skill one level
        /// </summary>
        /// <param name="button"></param>
        private void SkillPlus(Button button)
        {
            // A level is only raised while points remain. At the limit, the message at the end is
            // shown instead.
            if (Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed < Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsEarned)
            {
                // The skill key is the button name up to the suffix. A name without the suffix
                // gives an index of -1, and Substring then throws ArgumentOutOfRangeException.
                var sufixPos = button.Name.IndexOf(StringDefinitions.SkillButtonSufix, StringComparison.Ordinal);
                var buttonTag = button.Name.Substring(0, sufixPos);

                switch (buttonTag)
                {
                    case StringDefinitions.InteligenceNameSkill:
                        // Levels run from 0 to 6, so the step is only taken while the level is
                        // below 6.
                        if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill] < 6)
                        {
                            // The picture box for the current level is lit before the increment.
                            // Going from level 2 to 3 lights the box named with the key followed
                            // by 2.
                            picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill]].Image = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
                            // The pre-increment already stores the new value. The assignment
                            // writes that same value again, so the level rises by exactly one.
                            Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill] = ++Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill];
                            // Each level costs one point. The counter moves together with the
                            // level, and ShowSkillPoints then shows the new balance.
                            ++Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                            ShowSkillPoints();
                        }

                        break;
                    case StringDefinitions.AdrNameSkill:

                        if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill] < 6)
                        {
                            picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill]].Image = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
                            Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill] = ++Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill];
                            ++Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                            ShowSkillPoints();
                        }
                        break;
                    case StringDefinitions.LongDistNameSkill:
                        if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill] < 6)
                        {
                            picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill]].Image = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
                            Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill] = ++Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill];
                            ++Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                            ShowSkillPoints();
                        }
                        break;
                    case StringDefinitions.ForceNameSkill:
                        if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill] < 6)
                        {
                            picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill]].Image = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
                            Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill] = ++Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill];
                            ++Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                            ShowSkillPoints();
                        }
                        break;
                    case StringDefinitions.UrgentNameSkill:
                        if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill] < 6)
                        {
                            picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill]].Image = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
                            Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill] = ++Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill];
                            ++Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                            ShowSkillPoints();
                        }
                        break;
                }
            }
            else
            {
                // Shown when SkillPointsUsed has reached SkillPointsEarned. No level or image
                // changes.
                MessageBox.Show(Properties.TabsProfileMessages.SkillLevelNotAllowed, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Skill Minus, Decrease the skill one level
        /// </summary>
        /// <param name="button"></param>
        private void SkillMinus(Button button)
        {
            // The skill key is derived in the same way as in SkillPlus. Lowering a level needs no
            // point check because it only frees points.
            var sufixPos = button.Name.IndexOf(StringDefinitions.SkillButtonSufix, StringComparison.Ordinal);
            var buttonTag = button.Name.Substring(0, sufixPos);


            switch (buttonTag)
            {
                case StringDefinitions.InteligenceNameSkill:
                    // Level 0 is the floor. At 0 nothing changes and no point is returned.
                    if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill] > 0)
                    {
                        // Here the decrement comes first, unlike SkillPlus. That way the box at
                        // the new level is the one turned off. Going from 3 to 2 resets the box
                        // named with the key followed by 2, the same box SkillPlus lit on the way
                        // up.
                        Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill] = --Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill];
                        picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.InteligenceNameSkill]].Image = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                        // This returns the point spent on the level, keeping SkillPointsUsed equal
                        // to the sum of the levels taken with these buttons.
                        --Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                        ShowSkillPoints();
                    }
                    break;
                case StringDefinitions.AdrNameSkill:

                    if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill] > 0)
                    {
                        Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill] = --Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill];
                        picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.AdrNameSkill]].Image = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                        --Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                        ShowSkillPoints();
                    }
                    break;
                case StringDefinitions.LongDistNameSkill:
                    if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill] > 0)
                    {
                        Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill] = --Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill];
                        picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.LongDistNameSkill]].Image = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                        --Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                        ShowSkillPoints();
                    }
                    break;
                case StringDefinitions.ForceNameSkill:
                    if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill] > 0)
                    {
                        Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill] = --Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill];
                        picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.ForceNameSkill]].Image = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                        --Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                        ShowSkillPoints();
                    }
                    break;
                case StringDefinitions.UrgentNameSkill:
                    if (Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill] > 0)
                    {
                        Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill] = --Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill];
                        picSkillsPictureBoxes[buttonTag + Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerSkills[StringDefinitions.UrgentNameSkill]].Image = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                        --Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                        ShowSkillPoints();
                    }
                    break;
            }
        }

        /// <summary>
        /// Automatic check/uncheck the checkbox on toggle the checkbox
        /// </summary>
        /// <param name="checkBox">The checkbox</param>
        /// <param name="playerRefresh">Refresh the player checks</param>
        private void SkillChecked(CheckBox checkBox, bool playerRefresh = false)
        {
            // The checkbox name is the key for the images in skillsOn and skillsOff and for the
            // flag in PlayerAdrSkills.
            var boxName = checkBox.Name;

            if (checkBox.Checked)
            {
                // The images follow the new checked state whether or not this is a refresh.
                checkBox.BackgroundImage = skillsActions[StringDefinitions.ImgName.PlusOnImgName()];
                checkBox.Image = skillsOn[boxName];

                // With playerRefresh set, only the images are updated. This matches the boxes to
                // loaded data without charging or refunding points.
                if (!playerRefresh)
                {
                    // A point is spent only if one remains. The flag is stored after the counter
                    // is updated.
                    if (Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed < Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsEarned)
                    {
                        ++Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                        ShowSkillPoints();
                        Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerAdrSkills[boxName] = true;
                    }
                    else
                    {
                        // The handler is unhooked before unchecking. Otherwise the programmatic
                        // change would call back into this method's unchecked branch, and that
                        // branch would refund a point that was never spent.
                        checkBox.CheckedChanged -= chkAdrSkill_CheckedChanged;
                        checkBox.Checked = false;
                        checkBox.BackgroundImage = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                        checkBox.Image = skillsOff[boxName + StringDefinitions.OffKey];
                        // The handler is re-attached only after the box and its images show the
                        // off state again, so later user clicks are handled as usual.
                        checkBox.CheckedChanged += chkAdrSkill_CheckedChanged;

                        MessageBox.Show(Properties.TabsProfileMessages.SkillLevelNotAllowed, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }                
            }
            else
            {
                // The unchecked branch builds its off-image key the same way as the rollback
                // above: the name plus OffKey.
                checkBox.BackgroundImage = skillsActions[StringDefinitions.ImgName.MinusOnImgName()];
                checkBox.Image = skillsOff[boxName + StringDefinitions.OffKey];

                if (!playerRefresh)
                {
                    // Unchecking refunds a point without a floor check. It relies on each checked
                    // box having been charged when it was checked.
                    --Globals.UserGameSavesData.SaveFile.SaveFileData.SkillPointsUsed;
                    ShowSkillPoints();
                    Globals.UserGameSavesData.SaveFile.SaveFileData.PlayerAdrSkills[boxName] = false;
                }
            }
        }

        /// <summary>
        /// Sets the money amount of the user
        /// </summary>
        private void SetMoneyAmount()
        {
            try
            {
                //Txt field empty?
                if (!string.IsNullOrEmpty(txtMoneyAccount.Text.Trim()))
                {
                    //Add edited section
                    if (!Globals.UserGameSavesData.SaveFile.EditedSections.Contains(StringDefinitions.SaveGame))
                    {
                        // The save section is marked as edited before the number is parsed, so it
                        // stays marked even if the conversion below throws.
                        Globals.UserGameSavesData.SaveFile.EditedSections.Add(StringDefinitions.SaveGame);
                    }

                    //Remove unnecessary white spaces
                    txtMoneyAccount.Text = txtMoneyAccount.Text.Replace(StringDefinitions.WhiteSpace, string.Empty).Replace(StringDefinitions.ThousandSeparator, string.Empty).Trim();

                    

                    // Both branches divide the entered amount by the profile's currency factor.
                    // GameId2 rounds the result to the nearest whole value and the other game
                    // rounds it up. A quotient of 1234.2 gives 1234 here and 1235 below.
                    if (Globals.UserGameSelected.GameCode.Equals(StringDefinitions.GameId2))
                    {
                        // Math.Round rounds halves to the even neighbour by default, so a quotient
                        // of 2.5 gives 2 and 3.5 gives 4.
                        Globals.UserGameSavesData.SaveFile.SaveFileData.MoneyAccount = ((int)Math.Round(Convert.ToInt32(txtMoneyAccount.Text) / Globals.UserGameProfilesData.MeasureUnits.ProfileCurrency)).RoundTo(0);
                    }
                    else
                    {
                        // Math.Ceiling always rounds up, so any fraction adds one unit. A quotient
                        // of 1234.01 becomes 1235.
                        Globals.UserGameSavesData.SaveFile.SaveFileData.MoneyAccount = ((int)Math.Ceiling(Convert.ToInt32(txtMoneyAccount.Text) / Globals.UserGameProfilesData.MeasureUnits.ProfileCurrency)).RoundTo(0);
                    }
                    
                }

            }
            catch (Exception e)
            {
                // Convert.ToInt32 throws on text that is not a number or does not fit in an int.
                // The stored amount is then left as it was, and the exception text is shown as it
                // stands.
                ActionsLog.WriteExceptionLog(StringDefinitions.FormMainExceptionAdrSkillsLvlIncrease + e.Message);
                MessageBox.Show(e.Message);
            }
        }

        private void frmMainForm_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Item height is 3.5 times the configured font size, so a size of 10 gives 35.
            // Convert.ToInt32 rounds a fractional result to the nearest integer, with halves going
            // to the even one.
            e.ItemHeight = Convert.ToInt32(Properties.Settings.Default.FontSize * 3.5);
        }
    }
}
