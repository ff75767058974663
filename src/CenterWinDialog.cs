using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolriRa
{
    /// <summary>
    /// Centres the message box shown inside its using block over the owner form. The box is the
    /// active, owned or open form that was not there when the block began.
    /// </summary>
    class CenterWinDialog : IDisposable
    {
        private readonly Form owner;
        private readonly HashSet<Form> formsBefore = new HashSet<Form>();
        private int tries = 0;
        private bool disposed = false;

        public CenterWinDialog(Form owner)
        {
            this.owner = owner;
            foreach (Form form in Application.OpenForms)
            {
                formsBefore.Add(form);
            }
            formsBefore.UnionWith(owner.OwnedForms);
            // The callback runs inside the message box's own message loop, once it is shown.
            if (owner.IsHandleCreated)
            {
                owner.BeginInvoke(new MethodInvoker(findDialog));
            }
        }

        private void findDialog()
        {
            if (disposed)
            {
                return;
            }
            var candidates = new List<Form>(owner.OwnedForms);
            candidates.Add(Form.ActiveForm);
            foreach (Form form in Application.OpenForms)
            {
                candidates.Add(form);
            }
            foreach (Form form in candidates)
            {
                if (form != null && form != owner && !formsBefore.Contains(form) && form.Visible)
                {
                    Rectangle ownerRect = owner.Bounds;
                    form.Location = new Point(ownerRect.Left + (ownerRect.Width - form.Width) / 2,
                                              ownerRect.Top + (ownerRect.Height - form.Height) / 2);
                    return;
                }
            }
            if (++tries < 20)
            {
                owner.BeginInvoke(new MethodInvoker(findDialog));
            }
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}
