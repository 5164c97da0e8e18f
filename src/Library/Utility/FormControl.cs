/*
 * Shows a form, inside the parent as an MDI child when the parent is an MDI container, otherwise
 * on its own.
 */
using System.Windows.Forms;

namespace SolvoRio.Library.Utility
{
    public class FormControl
    {
        public static void OpenWinForm(Form ParentForm, string Module, ref Form ChildForm)
        {
            if (ParentForm != null && ParentForm.IsMdiContainer)
                ChildForm.MdiParent = ParentForm;
            ChildForm.Show();
        }
    }
}
