/*
 * Runs the card list as the main window, or opens one modal dialog named by the arguments and ends
 * when that dialog closes.
 */
using System;
using System.Windows.Forms;
using MyHouse.DbOp;
using MyHouse.WebAPITool;
using ryCommon;

namespace MyHouse
{
    static class Program
    {
        /// <summary>
        /// No argument opens the bank cards. "goods add|edit|copy id" and "settime goodsId" open the
        /// goods dialogs as the goods list opens them.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
            {
                Application.Run(new FrmCardsView());
                return;
            }
            // The last argument is the id and the rest form the command. For example, "goods edit
            // 12" gives id "12" and command "goods edit". A command that matches no case, such as
            // a lone argument, opens nothing.
            string id = args[args.Length - 1];
            switch (string.Join(" ", args, 0, args.Length - 1))
            {
                case "settime":
                    new FrmSetOpTime { OpId = id.ToInt() }.ShowDialog();
                    break;
                case "goods add":
                    FrmGoodsAdd add = new FrmGoodsAdd { LocationId = id.ToInt() };
                    add.GetByAdd();
                    add.ShowDialog();
                    break;
                case "goods edit":
                case "goods copy":
                    // In this case args[1] is "edit" or "copy", which gives isAdd 0 or 1.
                    FrmGoodsAdd frm = new FrmGoodsAdd { isAdd = args[1] == "edit" ? 0 : 1 };
                    frm.GetInfo(id);
                    frm.ShowDialog();
                    break;
            }
        }
    }
}
