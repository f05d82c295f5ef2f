/*
 * Lets the user choose cleaning or charging and a time, then, after confirmation, posts the time
 * with OpId to the Goods SetTime API; success sets DialogResult to OK, and failure shows the
 * returned text.
 */
using System;
using System.Windows.Forms;
using ryCommon;

namespace MyHouse.DbOp
{
    /// <summary>
    /// 设置清洁或充电时长
    /// </summary>
    public partial class FrmSetOpTime : RySkins.SKinForm
    {
        /// <summary>
        /// Sent as the id field of the request; stays 0 unless the caller sets it.
        /// </summary>
        public int OpId { get; set; } = 0;
        public FrmSetOpTime()
        {
            InitializeComponent();
            CbbMode.SelectedIndex = 0;
            dateTimePickerEX1.Value = DateTime.Now;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Button2 is No here, so pressing Enter cancels.
            if (MessageBox.Show("是否确认要设置？", "提示", MessageBoxButtons.YesNo,
             MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            var time = dateTimePickerEX1.Value.ToInt64();
            var post = $"api=SetTime&id={OpId}";
            // The combo box is a two-item drop-down list, so index 0 sends CleanTime and index 1
            // sends ChargingTime.
            if (CbbMode.SelectedIndex == 0)
            {
                post += $"&CleanTime={time}";
            }
            else if (CbbMode.SelectedIndex == 1)
            {
                post += $"&ChargingTime={time}";
            }

            var result = API.API.Post("Goods", "SetTime", post);
            if (result.IsOK)
            {
                // Setting DialogResult closes a form shown with ShowDialog; on failure the form
                // stays open for another try.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(result.ResultText, "出错", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
