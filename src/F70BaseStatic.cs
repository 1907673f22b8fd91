/*
 * Maps an integer index to one of seven fixed drawing colors, covering indexes 0 to 6.
 */
using System.Drawing;

namespace TelveNo.F60
{
	public static class F70BaseStatic
    {
        public static Color IndextoColor(int pindex)
        {
            // Red is both case 0 and the fallback, so any index outside 0 to 6, such as -1 or 7,
            // returns Red.
            Color _color = Color.Red;
            switch (pindex)
            {
                case 0:
                    _color = Color.Red;
                    break;
                case 1:
                    _color = Color.Lime;
                    break;
                case 2:
                    _color = Color.Blue;
                    break;
                case 3:
                    _color = Color.Yellow;
                    break;
                case 4:
                    _color = Color.Fuchsia;
                    break;
                case 5:
                    _color = Color.Cyan;
                    break;
                case 6:
                    _color = Color.White;
                    break;
            }
            return _color;
        }
	}
}
