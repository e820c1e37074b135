/*
 * Holds a System.Drawing Color and an integer size. The constructor sets both values, and both can
 * be changed later through the properties. Nothing checks the size value.
 */
using System.Drawing;

namespace CALDARIO
{
    public class FontStyle
    {
        Color _FontColor;
        int _FontSize;
        public FontStyle(Color FontColor, int FontSize)
        {
            _FontColor = FontColor;
            _FontSize = FontSize;
        }
        public Color FontColor
        {
            set
            {
                _FontColor = value;
            }
            get
            {
                return _FontColor;
            }
        }

        public int FontSize
        {
            set
            {
                _FontSize = value;
            }
            get
            {
                return _FontSize;
            }
        }
    }
}
