using System.Collections.Generic;
using System.Drawing;

namespace SyteZa.Types
{
    /// <summary>Fixed lists of the save editor.</summary>
    internal static partial class Enumerates
    {
        /// <summary>One colour with its name (properties named by Resources.PlayerColumn_Color/_Value).</summary>
        internal class PlayerColor
        {
            public Color Color { get; set; }

            public string Value { get; set; }
        }

        public static IEnumerable<PlayerColor> PlayerColorNicknames()
        {
            foreach (Color color in new[] { Color.Gold, Color.LimeGreen, Color.DodgerBlue, Color.OrangeRed, Color.MediumPurple, Color.Silver })
            {
                yield return new PlayerColor { Color = color, Value = color.Name };
            }
        }

        /// <summary>Key of the image of a step reached.</summary>
        public static string SkillMaximumNoteString() => nameof(SkillMaximumNoteString);
    }
}
