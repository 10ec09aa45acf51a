/*
 * A panel that fills its whole surface with the shared diagonal gradient on every paint, using the
 * same helper as the tab pages. It also owns a component container that it releases on disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriveTec
{
    public class OM_Panel : Panel
    {
        private System.ComponentModel.IContainer components = null;

        public OM_Panel()
        {
            this.InitializeComponent();
            this.Paint += new PaintEventHandler(OMPanel_Paint);
        }

        private void OMPanel_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, ((Panel)sender).Width, ((Panel)sender).Height);
            ControlsTools.WypelnijTlo(e, rect);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
