// Stand-in for the outside library RySkins: a plain Windows Forms form and message box.
using System.Windows.Forms;

namespace RySkins
{
    public class SKinForm : Form
    {
        public bool Resizable
        {
            get => FormBorderStyle == FormBorderStyle.Sizable;
            set => FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
        }
    }

    public static class Msg
    {
        public static DialogResult ShowMsg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }
}
