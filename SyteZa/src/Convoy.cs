using System.Collections.Generic;
using System.Drawing;
using App.Resources;

namespace SyteZa
{
    /// <summary>
    /// The profile's level as shown: made from ProfileData.ProfileLevelData (level, experience of
    /// this and the next level, filled by ProfileService.UpdateExperience).
    /// </summary>
    public class Convoy
    {
        public Convoy(Dictionary<string, int> levelData, object levelColor)
        {
            int level = levelData != null && levelData.TryGetValue(StringTable.LoadString136(), out int value) ? value : 0;
            int next = levelData != null && levelData.TryGetValue(StringTable.LoadString137(), out value) ? value : 0;
            LevelName = string.Format(Properties.TabsProfileMessages.LevelFormat, level, next);
            LevelColor = levelColor is Color color ? color : SystemColors.Control;
        }

        public string LevelName { get; }

        public Color LevelColor { get; }
    }
}
