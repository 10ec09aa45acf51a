/*
 * Paints a diagonal two-colour gradient behind tab pages and provides the shared fill helper.
 * OM_TabControl watches ControlAdded and attaches a Paint handler to each added TabPage. That
 * handler passes the page's full size to WypelnijTlo, which reads its colours from ControlsConst.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace PriveTec
{
    public class ControlsTools
    {
        internal static void WypelnijTlo(PaintEventArgs e, Rectangle rect)
        {
            System.Drawing.Color c1 = ControlsConst.GradientColorFrom;
            System.Drawing.Color c2 = ControlsConst.GradientColorTo;
            // The gradient spans a rectangle at the origin with rect's size, at 45 degrees, so a
            // fill starting at 0,0 runs from corner to corner.
            LinearGradientBrush lgb = new LinearGradientBrush(new System.Drawing.RectangleF(0, 0, rect.Width, rect.Height), c1, c2, 45, true);

            e.Graphics.FillRectangle(lgb, rect);
        }
    }

    public class OM_TabControl : TabControl
    {
        public OM_TabControl()
        {
            this.ControlAdded += OM_TabControl_ControlAdded;
            Appearance = TabAppearance.FlatButtons;
        }

        void OM_TabControl_ControlAdded(object sender, ControlEventArgs e)
        {
            Type t = e.Control.GetType();
            // This is an exact type comparison, so subclasses of TabPage get no Paint handler.
            if (t == typeof(TabPage))
            {
                TabPage page = (TabPage)e.Control;
                page.Paint += new PaintEventHandler(tabPage_Paint);
            }
        }

        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, ((TabPage)sender).Width, ((TabPage)sender).Height);
            ControlsTools.WypelnijTlo(e, rect);
        }
    }
}
