/*
 * Checks the bank card list window end to end: each test saves cards through the API, opens the
 * list, searches for its own cards and checks the rows' text, colours and order. Edits go through
 * the context menu, whose items open the add/edit dialog or show message boxes. Those dialogs are
 * handled by the Dialogs helper, which answers message boxes in order or runs an action on any
 * other dialog. Each test's random tag keeps its cards apart from cards saved elsewhere, since no
 * test deletes what it saves except the delete test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MyHouse.WebAPITool;
using ryCommon;
using Xunit;

namespace MyHouse.Tests
{
    /// <summary>What the bank card window does, through FrmCardsView and FrmCardAdd against the stand-in API server.</summary>
    public class CardsViewTests
    {
        /// <summary>
        /// Eight hex characters, new for each test instance; every bank name or card number here
        /// carries it, so a search by tag returns only this test's cards.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Sends id=0 ahead of the fields, and the edit and delete tests show each saved card then
        /// has its own id. A refused save fails the test at once.
        /// </summary>
        static void SaveCard(string fields) => Assert.True(API.API.Post("Card", "SaveCard", "id=0&" + fields).IsOK);

        /// <summary>Opens the card window and searches for this test's cards.</summary>
        FrmCardsView Search(FrmCardsView view = null)
        {
            // Reuses a view that is already open or opens a new one; Open shows the form and pumps
            // messages so its first load has run before the search.
            view = view ?? new FrmCardsView().Open();
            view.Field<ryControls.rySearch>("rySearch1").Text = tag;
            view.Field<ryControls.rySearch>("rySearch1").PerformClick();
            return view;
        }

        /// <summary>
        /// Reads the rows in their shown order, so comparing this sequence also checks how the list
        /// is sorted.
        /// </summary>
        static ListViewItem[] Rows(FrmCardsView view) => view.Field<FastObjectListView>("LvCards").Items.Cast<ListViewItem>().ToArray();

        /// <summary>
        /// Single throws on no match or on two matches, which is why every bank name used here
        /// carries the tag.
        /// </summary>
        static ListViewItem Row(FrmCardsView view, string bankName) => Rows(view).Single(r => r.Text == bankName);

        static void Select(FrmCardsView view, string bankName) => Row(view, bankName).Selected = true;

        [Fact]
        public void ListShowsEveryColumnLatestRepaymentFirstAndSearchFilters()
        {
            int day = DateTime.Today.Day;
            long outTime = new DateTime(2031, 5, 6).ToInt64();
            // StartTime is month*100+day of the fee year's start, as the edit test shows with 315
            // for the 15th of March; 0 is shown as fee-free. OutTime 0 reads as never expiring.
            SaveCard($"BankName=甲{tag}&CardNum=6222{tag}&BillDate={day}&RePayDateMode=0&RePayDate={day}&Enabled=1&StartTime=0&OutTime={outTime}&Des=工资卡");
            SaveCard($"BankName=乙{tag}&CardNum=6225{tag}&BillDate=5&RePayDateMode=1&RePayDate=0&Enabled=0&StartTime=101&OutTime=0&Des=");
            SaveCard($"BankName=丙{tag}&CardNum=4000{tag}&BillDate=10&RePayDateMode=1&RePayDate=400&Enabled=1&StartTime=229&OutTime=0&Des=");
            SaveCard($"BankName=丁&CardNum=9999&BillDate=1&RePayDateMode=0&RePayDate=2&Enabled=1&StartTime=0&OutTime=0&Des={tag}");

            // The test expects the far-off card first, then the card due within the next month,
            // and the disabled card last.
            FrmCardsView view = Search();
            // Des is not searched: the fourth card stays out.
            Assert.Equal(new[] { "丙" + tag, "甲" + tag, "乙" + tag }, Rows(view).Select(r => r.Text));

            // The expected due date comes from the same API helper the window would need, with the
            // card's bill day, mode 0 and fixed pay day.
            DateTime due = API.API.GetNextRepayDate(DateTime.Now, day, 0, day);
            string[] first = Row(view, "甲" + tag).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            // Eight columns: bank, card number, bill day, pay day, expiry, next due date with its
            // day in brackets, note, annual fee state.
            Assert.Equal(new[] { "甲" + tag, "6222" + tag, $"每月{day}日", $"每月{day}日", new DateTime(2031, 5, 6).ToString("yyyy-MM-dd dddd"),
                due.ToString("yyyy-MM-dd dddd") + $"(下月{due.Day}日)", "工资卡", "免年费" }, first);
            // A fee-free card's fee column is blue.
            Assert.Equal(Color.Blue, Row(view, "甲" + tag).SubItems[7].ForeColor);

            // Mode 1 with 0 shows as day 0 after the bill date; a disabled card gets no due date
            // and a grey bank name.
            ListViewItem disabled = Row(view, "乙" + tag);
            Assert.Equal(new[] { "账单日后第0天", "永不过期", "" }, new[] { disabled.SubItems[3].Text, disabled.SubItems[4].Text, disabled.SubItems[5].Text });
            Assert.StartsWith("本年度尚未达标(", disabled.SubItems[7].Text);
            Assert.Equal(Color.Red, disabled.SubItems[7].ForeColor);
            Assert.Equal(Color.Gray, disabled.SubItems[0].ForeColor);
            // Over two months ahead: the date alone.
            Assert.Equal(API.API.GetNextRepayDate(DateTime.Now, 10, 1, 400).ToString("yyyy-MM-dd dddd"), Row(view, "丙" + tag).SubItems[5].Text);
            // A fee year from February 29 is shown in a common year too.
            Assert.StartsWith("本年度尚未达标(", Row(view, "丙" + tag).SubItems[7].Text);

            // A card-number search is tried too; only the 6225 card matches.
            view.Field<ryControls.rySearch>("rySearch1").Text = "6225" + tag;
            view.Field<ryControls.rySearch>("rySearch1").PerformClick();
            Assert.Equal(new[] { "乙" + tag }, Rows(view).Select(r => r.Text));
            view.Close();
        }

        [Fact]
        public void ChangingThePaymentDateRecomputesAndSortsAgain()
        {
            // Worked order: with the pay date on the 1st of a month, B (bill 20th, 10 days after)
            // is due on the 30th and A on the 23rd, so B comes first, latest first.
            SaveCard($"BankName=A{tag}&CardNum=1{tag}&BillDate=5&RePayDateMode=0&RePayDate=23&Enabled=1&StartTime=0&OutTime=0&Des=");
            SaveCard($"BankName=B{tag}&CardNum=2{tag}&BillDate=20&RePayDateMode=1&RePayDate=10&Enabled=1&StartTime=0&OutTime=0&Des=");
            FrmCardsView view = Search();
            var payDate = view.Field<ryControls.DateTimePickerEX>("DtPayDate");

            payDate.Value = new DateTime(2030, 3, 1);
            Assert.Equal(new[] { "B" + tag + " 2030-03-30", "A" + tag + " 2030-03-23" }, Rows(view).Select(r => r.Text + " " + r.SubItems[5].Text.Substring(0, 10)));
            // On the 10th, past A's bill day of the 5th, the test expects A's due date to move to
            // next month's 23rd while B keeps the 30th, so A now leads.
            payDate.Value = new DateTime(2030, 3, 10);
            Assert.Equal(new[] { "A" + tag + " 2030-04-23", "B" + tag + " 2030-03-30" }, Rows(view).Select(r => r.Text + " " + r.SubItems[5].Text.Substring(0, 10)));
            view.Close();
        }

        [Fact]
        public void AddThroughTheMenuAndEmptyFieldsAreRefused()
        {
            FrmCardsView view = Search();
            // The action posts its work with BeginInvoke, so it runs inside the modal dialog's own
            // message loop once the Dialogs timer tick has returned.
            using (new Dialogs(new Action<Form>(f => f.BeginInvoke((Action)(() =>
            {
                f.Field<TextBox>("txtBankName").Text = "新" + tag;
                f.Field<TextBox>("TxtCardNum").Text = "8888" + tag;
                f.Field<TextBox>("TxtBillDate").Text = "7";
                f.Field<TextBox>("TxtRePayDate").Text = "25";
                f.Press("btnOK");
            })))))
            {
                // Menu item 0 opens the add dialog; this call returns only after the dialog
                // closes.
                view.Field<ContextMenuStrip>("contextMenuStrip1").Items[0].PerformClick();
            }
            // The mode box is left as it opened, and the row shows the pay day in the same monthly
            // form that mode 0 cards get.
            Assert.Equal(new[] { "新" + tag, "8888" + tag, "每月7日", "每月25日" }, Row(view, "新" + tag).SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
            view.Close();

            FrmCardAdd add = new FrmCardAdd().Open();
            // Two OK answers: one for the empty bank name box, then one for the empty card number
            // box, recorded in that order.
            using (Dialogs boxes = new Dialogs(DialogResult.OK, DialogResult.OK))
            {
                add.Field<TextBox>("TxtCardNum").Text = "1234";
                add.Press("btnOK");
                add.Field<TextBox>("txtBankName").Text = "银行";
                add.Field<TextBox>("TxtCardNum").Text = "";
                add.Press("btnOK");
                Assert.Equal(new[] { "银行名称不能为空。", "银行卡号不能为空。" }, boxes.Messages);
            }
            // Refused input leaves DialogResult unset, so the dialog stays open.
            Assert.Equal(DialogResult.None, add.DialogResult);
            add.Close();
        }

        [Fact]
        public void EditLoadsTheCardAndSavesTheChange()
        {
            // Disabled, mode 1, a fee year from the 15th of March and a set expiry, so every
            // loaded control has a value to check.
            SaveCard($"BankName=E{tag}&CardNum=3{tag}&BillDate=9&RePayDateMode=1&RePayDate=18&Enabled=0&StartTime=315&OutTime={new DateTime(2030, 7, 8).ToInt64()}&Des=旧");
            FrmCardsView view = Search();
            Select(view, "E" + tag);
            object[] loaded = null;
            using (new Dialogs(new Action<Form>(f => f.BeginInvoke((Action)(() =>
            {
                var start = f.Field<DateTimePicker>("DtStartTime");
                var outTime = f.Field<DateTimePicker>("DtOutTime");
                // The start picker's month*100+day is read back to compare with the saved 315.
                loaded = new object[] { f.Field<ComboBox>("CbbRepayDateMode").SelectedIndex, f.Field<TextBox>("TxtBillDate").Text, f.Field<TextBox>("TxtRePayDate").Text,
                    f.Field<CheckBox>("ChkEnabled").Checked, start.Checked, start.Value.Month * 100 + start.Value.Day, outTime.Checked, outTime.Value.Date, f.Field<TextBox>("TxtDes").Text };
                f.Field<TextBox>("TxtDes").Text = "新备注";
                f.Press("btnOK");
            })))))
            {
                view.Field<ContextMenuStrip>("contextMenuStrip1").Items[1].PerformClick();
            }
            // Index 1 is the second mode, and both date pickers come back checked because both
            // values were non-zero.
            Assert.Equal(new object[] { 1, "9", "18", false, true, 315, true, new DateTime(2030, 7, 8), "旧" }, loaded);
            Assert.Equal("新备注", Row(view, "E" + tag).SubItems[6].Text);
            // The edit replaced the card rather than adding a second one.
            Assert.Single(Rows(view));
            view.Close();
        }

        [Fact]
        public void DeleteAsksForASelectionThenRemovesTheCard()
        {
            SaveCard($"BankName=D{tag}&CardNum=4{tag}&BillDate=1&RePayDateMode=0&RePayDate=20&Enabled=1&StartTime=0&OutTime=0&Des=");
            FrmCardsView view = Search();
            // Each row's Tag holds its CardInfo, which gives the id to look up after the delete.
            int id = ((CardInfo)Row(view, "D" + tag).Tag).Id;
            var delete = view.Field<ContextMenuStrip>("contextMenuStrip1").Items[2];
            // OK answers the first click's request for a selection; Yes confirms the second
            // click's delete prompt.
            using (Dialogs boxes = new Dialogs(DialogResult.OK, DialogResult.Yes))
            {
                delete.PerformClick();
                Select(view, "D" + tag);
                delete.PerformClick();
                Assert.Equal(new[] { "请先选择要删除的项。", "确定要删除该项吗？一旦删除将不可恢复。" }, boxes.Messages);
            }
            Assert.Empty(Rows(view));
            // The server no longer returns a row for that id.
            Assert.Equal(0, API.API.Post("Card", "GetCard", "id=" + id).List.Rows.Count);
            view.Close();
        }

        [Fact]
        public void MarkingTheAnnualFeeMetShowsItMet()
        {
            // A fee year from January 1st, not yet marked met.
            SaveCard($"BankName=F{tag}&CardNum=5{tag}&BillDate=1&RePayDateMode=0&RePayDate=20&Enabled=1&StartTime=101&OutTime=0&Des=");
            FrmCardsView view = Search();
            Assert.StartsWith("本年度尚未达标", Row(view, "F" + tag).SubItems[7].Text);
            Select(view, "F" + tag);
            // Yes confirms the mark and OK closes the notice that follows.
            using (Dialogs boxes = new Dialogs(DialogResult.Yes, DialogResult.OK))
            {
                view.Field<ContextMenuStrip>("contextMenuStrip1").Items[4].PerformClick();
                Assert.Equal("已设置年费达标。", boxes.Messages.Last());
            }
            // After marking, the fee column names the full current year and turns blue.
            Assert.Equal($"本年度已达标({DateTime.Today.Year}-01-01至{DateTime.Today.Year}-12-31)", Row(view, "F" + tag).SubItems[7].Text);
            Assert.Equal(Color.Blue, Row(view, "F" + tag).SubItems[7].ForeColor);
            view.Close();
        }
    }
}
