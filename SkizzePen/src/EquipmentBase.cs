/*
 * Declares a modifier-key enum with combinable bit values and a battery-strength enum with
 * negative values.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace SkizzePen
{
    enum CommandKeys
    {
        Ctrl = 1,
        Shift = 2,
        Alt = 4,
        Win = 8
    }

    enum BatteryStrengths
    {
        None = -127,
        Weak = -100,
        Middle = -60,
        Better = -30
    }
}
