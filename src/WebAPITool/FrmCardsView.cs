/*
 * Shows the bank cards returned by the server in a filterable virtual list, and lets the user add,
 * edit and delete cards and mark the fee year as met. The search handler posts the query, turns
 * each returned row into a CardInfo and replaces the list contents. Loading, adding, editing and
 * the fee action all reload by calling rySearch1.PerformClick. The column getters compute their
 * text each time a row is drawn. The next-repayment column reads the shared CalcDt field, which
 * the date picker changes before it refreshes and re-sorts the list. Deleting removes the card
 * from the list directly and does not reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MyHouse.API;
using RyWeb;
using ryCommon;

namespace MyHouse.WebAPITool
{
    public partial class FrmCardsView : RySkins.SKinForm
    {
        public FrmCardsView()
        {
            // The designer code must run first, because it creates the column objects that the
            // getters below are attached to.
            InitializeComponent();
            OlvBankName.AspectGetter = x => ((CardInfo)x).BankName;
            OlvCardNum.AspectGetter = x => ((CardInfo)x).CardNum;
            OlvBillDate.AspectGetter = x => "每月" + ((CardInfo)x).BillDate + "日";
            // RePayDateMode 0 means a fixed day each month. Any other value means a count of days
            // after the bill date.
            OlvRePayDate.AspectGetter = x =>
            {
                CardInfo c = (CardInfo)x;
                if (c.RePayDateMode == 0)
                {
                    return "每月" + c.RePayDate + "日";
                }
                else
                {
                    return "账单日后第" + c.RePayDate + "天";
                }
            };
            OlvOutTime.AspectGetter = x => ((CardInfo)x).OutTime;
            // An OutTime of 0 is shown as never expiring. Any other value is converted with
            // ToDateTime.
            OlvOutTime.AspectToStringConverter = (row, x) =>
            {
                long v = (long)x;
                if (v == 0) return "永不过期";
                return v.ToDateTime().ToString("yyyy-MM-dd dddd");
            };
            // A RePayDate of 0 returns DateTime.MinValue, so the cell shows as blank and such
            // cards sort last in the descending sort. Other cards are calculated from CalcDt, not
            // from the current time.
            OlvNextRePayDate.AspectGetter = x =>
            {
                var c = (CardInfo)x;
                if (c.RePayDate == 0) return DateTime.MinValue;
                return API.API.GetNextRepayDate(CalcDt, c.BillDate, c.RePayDateMode, c.RePayDate);
            };
            // The suffix is measured from DateTime.Now, not from CalcDt. Dates already past show
            // only the date. A month count of 0, 1 or 2 adds this month, next month or the month
            // after with the day. Larger counts also show only the date.
            OlvNextRePayDate.AspectToStringConverter = (row, x) =>
            {
                DateTime dt = (DateTime)x;
                if (dt == DateTime.MinValue) return "";
                string str = dt.ToString("yyyy-MM-dd dddd");
                var months = RyDate.GetMonthCount(DateTime.Now, dt);
                if (DateTime.Now > dt)
                {
                    return str;
                }
                else if (months == 1)
                {
                    return str + "(下月" + dt.Day + "日)";
                }
                else if (months == 2)
                {
                    return str + "(下下月" + dt.Day + "日)";
                }
                else if (months == 0)
                {
                    return str + "(本月" + dt.Day + "日)";
                }
                else
                {
                    return dt.ToString("yyyy-MM-dd dddd");
                }
            };
            OlvDes.AspectGetter = x => ((CardInfo)x).Des;
            OlvFreeYear.AspectGetter = x => ((CardInfo)x).FreeYearDate;
            // The text is built from the row's CardInfo, not from the aspect value. A StartTime of
            // 0 means the card has no annual fee.
            OlvFreeYear.AspectToStringConverter = (row, x) =>
            {
                CardInfo c = (CardInfo)row;
                if (c.StartTime == 0)
                {
                    return "免年费";
                }
                else
                {
                    DateTime dt = c.FreeYearDate.ToDateTime();
                    // StartTime packs month*100+day. For example, 315 gives day 15 and month
                    // (315-15)/100 = 3.
                    int day = c.StartTime % 100;
                    int month = (c.StartTime - day) / 100;
                    // The fee year starts on that month and day (February 29 is February 28 in a
                    // common year). If that date has not yet come this year, the current fee year
                    // began a year earlier.
                    DateTime start = API.API.DayOfMonth(new DateTime(DateTime.Now.Year, month, 1), day);
                    if (start > DateTime.Now.Date)
                    {
                        start = start.AddYears(-1);
                    }
                    // The fee year runs from start up to, but not including, the same day a year
                    // later. The shown range therefore ends one day before end.
                    DateTime end = start.AddYears(1);
                    // The year counts as met when the FreeYearDate timestamp falls inside that
                    // range.
                    if (dt >= start && dt < end)
                    {
                        return "本年度已达标(" + start.ToString("yyyy-MM-dd") + "至" + end.AddDays(-1).ToString("yyyy-MM-dd") + ")";
                    }
                    else
                    {
                        return "本年度尚未达标(" + start.ToString("yyyy-MM-dd") + "至" + end.AddDays(-1).ToString("yyyy-MM-dd") + ")";
                    }
                }
            };
            LvCards.FormatRow += LvCards_FormatRow;
            LvCards.FormatCell += LvCards_FormatCell;
        }
        /// <summary>
        /// This only runs because UseCellFormatEvents is set on the list. The fee column colour is
        /// chosen by matching the text the converter produced, so changing those strings changes
        /// the colours. "尚未达标" does not contain "已达标", so unmet years fall to red.
        /// </summary>
        void LvCards_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == OlvDes.Index)
            {
                e.SubItem.ForeColor = System.Drawing.Color.Gray;
            }
            else if (e.ColumnIndex == OlvFreeYear.Index)
            {
                if (e.SubItem.Text.IndexOfEx("已达标") >= 0 || e.SubItem.Text.IndexOfEx("免年费") >= 0)
                {
                    e.SubItem.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    e.SubItem.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Disabled cards are greyed across the whole row.
        /// </summary>
        void LvCards_FormatRow(object sender, FormatRowEventArgs e)
        {
            CardInfo m = (CardInfo)e.Model;
            if (!m.Enabled)
            {
                e.Item.ForeColor = System.Drawing.Color.Gray;
            }
        }
        private void rySearch1_OnSearch(object sender, EventArgs e)
        {
            // The list is cleared before the request. If the request fails, the list stays empty
            // after the error message.
            LvCards.ClearObjects();
            List<CardInfo> list = new List<CardInfo>();
            // The search text is URL-encoded so that it can go in the form-style parameter string.
            string p = "api=GetCardsList&name=" + WebDecode.UrlEncode(rySearch1.Text);
            PostResult pr = API.API.Post("Card", "GetCardsList", p);
            if (pr.IsOK)
            {
                DataTable dt = pr.List;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    list.Add(new CardInfo
                    {
                        Id = dr["id"].ToInt(),
                        BankName = dr["BankName"].ToString(),
                        CardNum = dr["CardNum"].ToString(),
                        BillDate = dr["BillDate"].ToInt(),
                        RePayDateMode = dr["RePayDateMode"].ToInt(),
                        RePayDate = dr["RePayDate"].ToInt(),
                        Enabled = dr["Enabled"].ToInt() == 1,
                        OutTime = dr["OutTime"].ToInt64(),
                        StartTime = dr["StartTime"].ToInt(),
                        FreeYearDate = dr["FreeYearDate"].ToInt64(),
                        Des = dr["Des"].ToString()
                    });
                }
            }
            else
            {
                MessageBox.Show(pr.ResultText, "错误代码:" + pr.Result, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            LvCards.AddObjects(list);
        }
        /// <summary>
        /// This is the reference date for next-repayment calculations. It starts at the time the
        /// form is created and is replaced by the date picker.
        /// </summary>
        private DateTime CalcDt = DateTime.Now;
        private void FrmCardsView_Load(object sender, EventArgs e)
        {
            // Data is loaded through the search handler, then sorted so the latest next repayment
            // comes first.
            rySearch1.PerformClick();
            LvCards.Sort(OlvNextRePayDate, SortOrder.Descending);
        }
        private void 添加银行卡ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is reloaded only when the dialog returns OK. The form is disposed of either
            // way.
            FrmCardAdd frm = new FrmCardAdd();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                rySearch1.PerformClick();
            }
            frm.Dispose();
        }
        private void 修改银行卡ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no card is selected. GetInfo is given the card's Id before the
            // dialog opens.
            var m = (CardInfo)LvCards.SelectedObject;
            if (m == null) return;
            FrmCardAdd frm = new FrmCardAdd();
            frm.GetInfo(m.Id);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                rySearch1.PerformClick();
            }
            frm.Dispose();
        }

        private void DtPayDate_ValueChanged(object sender, EventArgs e)
        {
            // Refresh makes the getters run again with the new CalcDt. The sort is repeated
            // because the next-repayment values have changed.
            CalcDt = DtPayDate.Value;
            LvCards.Refresh();
            LvCards.Sort(OlvNextRePayDate, SortOrder.Descending);
        }

        private void 设置为年费达标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before the selection is checked. Answering Yes with nothing
            // selected therefore returns silently.
            if (RySkins.Msg.ShowMsg("确定要设置本年度年费已达标吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            var m = (CardInfo)LvCards.SelectedObject;
            if (m == null) return;
            string p = "api=SetFreeYearPay&id=" + m.Id;
            PostResult pr = API.API.Post("Card", "SetFreeYearPay", p);
            if (pr.IsOK)
            {
                RySkins.Msg.ShowMsg("已设置年费达标。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The list is reloaded so the fee column reflects the new FreeYearDate from the
                // server.
                rySearch1.PerformClick();
            }
            else
            {
                API.API.ErrorJson(pr);
            }
        }
        private void 删除银行卡ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LvCards.SelectedObject == null)
            {
                MessageBox.Show("请先选择要删除的项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var m = (CardInfo)LvCards.SelectedObject;
            // The Id is captured before the confirmation dialog.
            int id = m.Id;

            if (RySkins.Msg.ShowMsg("确定要删除该项吗？一旦删除将不可恢复。", "提示",
              MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            string p = "api=DelCard&id=" + id;
            PostResult pr = API.API.Post("Card", "DelCard", p);
            if (pr.IsOK)
            {
                // On success only the local row is removed, so no second request is needed.
                LvCards.RemoveObject(m);
            }
            else
            {
                API.API.ErrorJson(pr);
            }
        }
    }
}
