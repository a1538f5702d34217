/*
 * Pairs a System.Drawing Color with a byte index in one small value type.
 */
namespace Models
{
    using System.Drawing;

    public struct ColorSlot
    {
        public byte Index;

        public Color Color;

        public ColorSlot(byte index, Color color)
        {
            this.Index = index;
            this.Color = color;
        }
    }
}
