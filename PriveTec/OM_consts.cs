/*
 * Holds the start and end colours that every WypelnijTlo gradient fill blends between.
 */
using System.Drawing;

namespace PriveTec
{
    public static class ControlsConst
    {
        public static System.Drawing.Color GradientColorFrom = System.Drawing.Color.FromArgb(6,112,186);
        public static System.Drawing.Color GradientColorTo = System.Drawing.Color.FromArgb(4, 60, 135);
    }
}
