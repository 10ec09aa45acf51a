/*
 * Gives every dialog the shared application context and, when built with a validation error, marks
 * the control that error names. The constructor only stores both objects and subscribes to Shown.
 * The marking waits for Shown, so controls added by a derived constructor already exist when
 * Controls.Find searches for them.
 */
namespace GWOPBaseForm
{
    using BravaTor;
    using GWOPCtx;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Formularz bazowy: kontekst aplikacji i zaznaczenie błędu walidacji
    /// </summary>
    public class BaseForm : Form
    {
        private CAppContext m_objAppCtx;
        private CError m_objError;
        /// <summary>
        /// Set to true in the Shown handler before the error is marked; it never returns to false.
        /// </summary>
        private bool m_bAfterShown = false;
        private ErrorProvider m_objErrorProvider;

        public BaseForm(CAppContext ctx, CError err)
        {
            this.m_objAppCtx = ctx;
            this.m_objError = err;
            this.Shown += new EventHandler(this.BaseForm_Shown);
        }

        #region Właściwości

        public CAppContext appCtx
        {
            get { return m_objAppCtx; }
        }

        public bool AfterShown
        {
            get { return m_bAfterShown; }
        }

        #endregion

        #region Metody

        private void BaseForm_Shown(object sender, EventArgs e)
        {
            this.m_bAfterShown = true;
            if (this.m_objError != null)
            {
                this.ZaznaczBlad(this.m_objError);
            }
        }

        /// <summary>
        /// Oznacza kontrolkę błędu, pokazuje jej zakładkę i ustawia na niej fokus
        /// </summary>
        private void ZaznaczBlad(CError err)
        {
            // The search goes recursively through nested containers and uses the first match; if
            // no control has the error's name, nothing is marked or focused.
            Control[] kontrolki = this.Controls.Find(err.ControlName, true);
            if (kontrolki.Length == 0)
            {
                return;
            }
            Control kontrolka = kontrolki[0];
            // The provider is created once per form, on the first error that finds its control.
            if (this.m_objErrorProvider == null)
            {
                this.m_objErrorProvider = new ErrorProvider(this);
            }
            this.m_objErrorProvider.SetError(kontrolka, err.ErrorDescriptionForCTRL);

            // Walks up to the top-level parent and selects every tab page on the way, so a control
            // inside nested tabs is visible when Focus runs.
            for (Control c = kontrolka; c.Parent != null; c = c.Parent)
            {
                if (c is TabPage && c.Parent is TabControl)
                {
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
            }
            kontrolka.Focus();
        }

        #endregion
    }
}
