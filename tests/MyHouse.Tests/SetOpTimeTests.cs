/*
 * Checks the dialog that records when a goods item was last cleaned or charged: it asks for
 * confirmation, saves the time and closes, or stays open when declined or when the server refuses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MyHouse.DbOp;
using ryCommon;
using Xunit;

namespace MyHouse.Tests
{
    public class SetOpTimeTests
    {
        static DataRow Goods(int id) => API.API.Post("Goods", "GetGoods", "id=" + id).List.Rows[0];

        static FrmSetOpTime Open(int id, int mode, DateTime time)
        {
            // Mode 0 sets the cleaning time and mode 1 the charging time.
            FrmSetOpTime form = new FrmSetOpTime { OpId = id }.Open();
            form.Field<ComboBox>("CbbMode").SelectedIndex = mode;
            form.Field<DateTimePicker>("dateTimePickerEX1").Value = time;
            return form;
        }

        [Fact]
        public void SetsTheCleaningOrChargingTimeAfterConfirmingAndKeepsTheDialogOpenOnFailure()
        {
            Assert.True(API.API.Post("Goods", "SaveGoods", "Name=扫地机&SN=&LocationId=1").IsOK);
            // Takes the highest id with a record as the goods just saved.
            int id = 1;
            while (API.API.Post("Goods", "GetGoods", "id=" + (id + 1)).List.Rows.Count > 0) id++;
            DateTime clean = new DateTime(2026, 3, 4, 5, 6, 0), charge = new DateTime(2026, 7, 8, 9, 10, 0);

            // Four dialogs open at once: declined, cleaning, charging, and one for an id with no
            // record.
            FrmSetOpTime declined = Open(id, 0, clean), cleaning = Open(id, 0, clean), charging = Open(id, 1, charge), missing = Open(999999, 0, clean);
            // Answers in order: No declines the first, Yes confirms the next three, and OK closes
            // the missing record's error, the fifth box.
            using (Dialogs boxes = new Dialogs(DialogResult.No, DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.OK))
            {
                declined.Press("BtnOK");
                Assert.Equal(0, Goods(id)["CleanTime"].ToInt64());
                cleaning.Press("BtnOK");
                charging.Press("BtnOK");
                missing.Press("BtnOK");
                Assert.Equal("记录不存在", boxes.Messages[4]);
            }
            Assert.Equal(new[] { DialogResult.None, DialogResult.OK, DialogResult.OK, DialogResult.None },
                new[] { declined.DialogResult, cleaning.DialogResult, charging.DialogResult, missing.DialogResult });
            Assert.Equal(new[] { clean.ToInt64(), charge.ToInt64() }, new[] { Goods(id)["CleanTime"].ToInt64(), Goods(id)["ChargingTime"].ToInt64() });
            foreach (Form form in new Form[] { declined, cleaning, charging, missing }) form.Close();
        }
    }
}
