/*
 * Drives the goods dialog the way the program opens it: GetByAdd for a new item, or GetInfo for an
 * existing one before it is shown. Each test fills controls, presses buttons and reads the saved
 * record back from the API by its SN. Pictures are checked in the WebDav store by loading their
 * visitor URLs. Place choosing opens the location view as a modal dialog, which the Dialogs helper
 * drives, as it does message boxes and the file dialog. The tests rely on fixed place ids and
 * names, such as place 3 being 【A1-1】左抽屉 under places 1 and 2.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MyHouse.DbOp;
using ryCommon;
using Xunit;

namespace MyHouse.Tests
{
    /// <summary>What the goods dialog does, through FrmGoodsAdd as the start opens it, against the stand-in servers.</summary>
    public class GoodsAddTests
    {
        /// <summary>
        /// GetByAdd must run before Open so the form shows a fresh SN and the given place when it
        /// first loads.
        /// </summary>
        static FrmGoodsAdd Add(int locationId)
        {
            FrmGoodsAdd form = new FrmGoodsAdd { LocationId = locationId };
            form.GetByAdd();
            return form.Open();
        }

        /// <summary>
        /// isAdd 0 edits the record; the copy test shows 1 opens it with a new SN and saves a new
        /// goods.
        /// </summary>
        static FrmGoodsAdd Edit(string id, int isAdd = 0)
        {
            FrmGoodsAdd form = new FrmGoodsAdd { isAdd = isAdd };
            form.GetInfo(id);
            return form.Open();
        }

        /// <summary>Saves the form and reads back what the server keeps under its SN.</summary>
        static DataRow Save(FrmGoodsAdd form)
        {
            // DialogResult must be OK here, so a refused save fails the test before the lookup.
            form.Press("BtnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            string sn = form.Field<TextBox>("TxtGoodsSN").Text;
            form.Close();
            // Walks ids from 1 upward until one holds the form's SN. Each id on the way must
            // return exactly one row, so a gap in ids or an SN that was never saved fails the
            // assertion instead of looping for ever.
            for (int id = 1; ; id++)
            {
                DataTable dt = API.API.Post("Goods", "GetGoods", "id=" + id).List;
                Assert.Equal(1, dt.Rows.Count);
                if (dt.Rows[0]["SN"].ToString() == sn) return dt.Rows[0];
            }
        }

        /// <summary>
        /// A picture is taken as stored when loading it from the visitor URL gives a non-null
        /// result.
        /// </summary>
        static bool InStore(string path) => API.WebDav.LoadPic(Public_Config.WebDav_VistorUrl + "/" + path) != null;

        /// <summary>Chooses a place in FrmLocationView, opened by the place's select button.</summary>
        static void ChoosePlace(FrmGoodsAdd form, string place)
        {
            // The place button opens the location view modally; the action selects the named node
            // anywhere in the tree and confirms it.
            using (new Dialogs(new Action<Form>(f => f.BeginInvoke((Action)(() =>
            {
                var tree = f.Field<TreeView>("TvLocation");
                tree.SelectedNode = Flatten(tree.Nodes).Single(n => n.Text == place);
                f.Press("BtnOK");
            })))))
            {
                // The DoubleText's inner field named button is pressed, as a click on its select
                // button would be.
                form.Field<ryControls.DoubleText>("DtLocation").Press("button");
            }
        }

        /// <summary>
        /// Lists every node depth-first, each parent ahead of its children, so places nested at any
        /// depth can be found by text.
        /// </summary>
        static TreeNode[] Flatten(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes))).ToArray();

        [Fact]
        public void AddSavesEveryFieldAndRefusesNoNameOrNoPlace()
        {
            // Place 3 shows as 【A1-1】左抽屉 straight away.
            FrmGoodsAdd form = Add(3);
            string sn = form.Field<TextBox>("TxtGoodsSN").Text;
            // New SNs are expected to be numbers above 1000.
            Assert.True(sn.ToInt() > 1000);
            Assert.Equal("【A1-1】左抽屉", form.Field<ryControls.DoubleText>("DtLocation").Text);
            form.Field<TextBox>("txtName").Text = "电池";
            form.Field<NumericUpDown>("NumCount").Value = 2.5m;
            form.Field<ComboBox>("CbbUnit").Text = "盒";
            form.Field<TextBox>("TxtDes").Text = "五号";
            form.Field<DateTimePicker>("DtOutTime").Checked = true;
            form.Field<DateTimePicker>("DtOutTime").Value = new DateTime(2030, 1, 2);
            form.Field<CheckBox>("ChkTipOn").Checked = true;
            form.Field<NumericUpDown>("NumTipCount").Value = 1;
            form.Field<NumericUpDown>("NumCleanInterval").Value = 7;
            form.Field<NumericUpDown>("NumChargingInterval").Value = 30;
            form.Field<TextBox>("TxtBarCode").Text = "6901234";
            DataRow row = Save(form);
            // The expiry day picked on the form is expected back as the start of the next day, and
            // idPath lists place 3's ancestors 1, 2 and 3 between commas. AddUser is 1.
            Assert.Equal(new object[] { "电池", 2.5m, "盒", "五号", new DateTime(2030, 1, 3).ToInt64(), true, 1m, 7, 30, "6901234", 3, ",1,2,3,", 1 },
                new object[] { row["Name"], row["iCount"].ToDecimal(), row["Unit"], row["Des"], row["OutTime"].ToInt64(), row["TipOn"].ToBool(), row["TipCount"].ToDecimal(),
                    row["CleanInterval"].ToInt(), row["ChargingInterval"].ToInt(), row["BarCode"], row["LocationId"].ToInt(), row["idPath"], row["AddUser"].ToInt() });
            // AddTime must be within 60 units of now.
            Assert.True(Math.Abs(row["AddTime"].ToInt64() - DateTime.Now.ToInt64()) < 60);

            // One form has a place and no name, the other a name and place 0, so each shows one of
            // the two refusals.
            FrmGoodsAdd unnamed = Add(3), nowhere = Add(0);
            nowhere.Field<TextBox>("txtName").Text = "无处";
            using (Dialogs boxes = new Dialogs(DialogResult.OK, DialogResult.OK))
            {
                unnamed.Press("BtnOK");
                nowhere.Press("BtnOK");
                Assert.Equal(new[] { "名称不能为空。", "请选择一个存储位置。" }, boxes.Messages);
            }
            Assert.Equal(DialogResult.None, unnamed.DialogResult);
            Assert.Equal(DialogResult.None, nowhere.DialogResult);
            unnamed.Close();
            nowhere.Close();
        }

        [Fact]
        public void ThePlaceChosenInTheLocationViewIsSavedWithItsIdPath()
        {
            FrmGoodsAdd form = Add(3);
            form.Field<TextBox>("txtName").Text = "毛衣";
            ChoosePlace(form, "【B1】衣柜");
            Assert.Equal("【B1】衣柜", form.Field<ryControls.DoubleText>("DtLocation").Text);
            DataRow row = Save(form);
            Assert.Equal(new object[] { "6", ",5,6," }, new[] { row["LocationId"], row["idPath"] });
        }

        [Fact]
        public void LogoAndPicturesAreUploadedAndComeBackOnEditAndMovingKeepsThem()
        {
            FrmGoodsAdd form = Add(1);
            form.Field<TextBox>("txtName").Text = "相机";
            // The logo capture sets one image; the second capture button adds a picture each
            // press, so two pictures, then one after the delete.
            form.Press("BtnCapture");
            form.Press("BtnCapture2");
            form.Press("BtnCapture2");
            var pictures = form.Field<ListView>("iconViewEx1");
            pictures.Items[0].Selected = true;
            form.Press("BtnDel");
            Assert.Equal(1, pictures.Items.Count);
            pictures.Items[0].Selected = true;
            Image previewed = null;
            // The double-click opens a preview dialog; the action takes its image and closes it.
            using (new Dialogs(new Action<Form>(f => { previewed = ((OTools.FrmPreview)f).pictureBox1.Image; f.Close(); })))
            {
                form.Press("iconViewEx1", "OnDoubleClick");
            }
            Assert.NotNull(previewed);
            DataRow row = Save(form);
            string logo = row["img"].ToString(), picture = row["img2"].ToString();
            Assert.True(InStore(logo));
            Assert.True(InStore(picture));
            // With one picture left, img2 holds a single path and no line break.
            Assert.DoesNotContain("\n", picture);

            FrmGoodsAdd edit = Edit(row["id"].ToString());
            // Reopening for edit loads the logo and the picture back from the saved paths.
            Assert.NotNull(edit.Field<PictureBox>("PicLogo").Image);
            Assert.Equal(picture, ((Config.ImageInfo)edit.Field<ListView>("iconViewEx1").Items.Cast<ListViewItem>().Single().Tag).Url);
            Assert.Equal("【A】客厅", edit.Field<ryControls.DoubleText>("DtLocation").Text);
            // Count and unit cannot be changed while editing; the copy test shows count is
            // editable for a copy.
            Assert.False(edit.Field<NumericUpDown>("NumCount").Enabled || edit.Field<ComboBox>("CbbUnit").Enabled);
            edit.Field<TextBox>("txtName").Text = "旧相机";
            ChoosePlace(edit, "【A2】书架");
            row = Save(edit);
            // Renaming and moving keep the same logo and picture paths and rewrite idPath for
            // place 4 under place 1.
            Assert.Equal(new object[] { "旧相机", logo, picture, "4", ",1,4," }, new[] { row["Name"], row["img"], row["img2"], row["LocationId"], row["idPath"] });
            Assert.True(InStore(logo));
        }

        [Fact]
        public void ALogoFromAFileReplacesTheOldAndRemovedPicturesAreDeleted()
        {
            FrmGoodsAdd form = Add(2);
            form.Field<TextBox>("txtName").Text = "台灯";
            form.Press("BtnCapture");
            form.Press("BtnCapture2");
            DataRow row = Save(form);
            string oldLogo = row["img"].ToString(), picture = row["img2"].ToString();
            // Store names are made from the second of the save.
            Thread.Sleep(1100);

            // A 20 by 10 PNG, so the logo width proves the file replaced the captured image.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap bitmap = new Bitmap(20, 10)) bitmap.Save(file);
            FrmGoodsAdd edit = Edit(row["id"].ToString());
            // Drives the file dialog: the editable combo box takes the path and the Open button
            // confirms it.
            using (new Dialogs(new Action<Form>(f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            })))
            {
                edit.Press("PicLogo");
            }
            Assert.Equal(20, edit.Field<PictureBox>("PicLogo").Image.Width);
            edit.Field<ListView>("iconViewEx1").Items[0].Selected = true;
            edit.Press("BtnDel");
            // A save that the server refuses (here the record has gone) keeps the form open and the old files.
            edit.selectId = "999999";
            // One OK answers the server's refusal message.
            using (Dialogs boxes = new Dialogs(DialogResult.OK))
            {
                edit.Press("BtnOK");
                Assert.Equal(new[] { "记录不存在" }, boxes.Messages);
            }
            Assert.Equal(DialogResult.None, edit.DialogResult);
            // The refused save has deleted neither the old logo nor the removed picture.
            Assert.True(InStore(oldLogo) && InStore(picture));
            // With the real id back, the save goes through, stores the new .png logo, deletes the
            // old logo and the removed picture, and leaves img2 empty.
            edit.selectId = row["id"].ToString();
            row = Save(edit);
            Assert.EndsWith(".png", row["img"].ToString());
            Assert.True(InStore(row["img"].ToString()));
            Assert.False(InStore(oldLogo));
            Assert.False(InStore(picture));
            Assert.Equal("", row["img2"]);
        }

        [Fact]
        public void ReadBarcodeFillsTheBoxFromTheScanner()
        {
            FrmGoodsAdd form = Add(1);
            // The test expects the last non-blank line of the scanner's file; the earlier line and
            // the blank lines are passed over.
            File.WriteAllText("/tmp/myhouse/barcode.txt", "111\n6923450657713\n\n");
            form.Press("BtnReadBarCode");
            Assert.Equal("6923450657713", form.Field<TextBox>("TxtBarCode").Text);
            // The scanner has read nothing: the box keeps its code.
            File.WriteAllText("/tmp/myhouse/barcode.txt", "\n");
            form.Press("BtnReadBarCode");
            Assert.Equal("6923450657713", form.Field<TextBox>("TxtBarCode").Text);
            form.Close();
        }

        [Fact]
        public void CopyFillsTheFormWithANewSNAndSavesANewGoods()
        {
            FrmGoodsAdd form = Add(5);
            form.Field<TextBox>("txtName").Text = "拖鞋";
            form.Field<ComboBox>("CbbUnit").Text = "双";
            form.Field<NumericUpDown>("NumCount").Value = 3;
            DataRow original = Save(form);

            // isAdd 1 opens a copy that keeps name, unit, count and place but gets a new SN.
            FrmGoodsAdd copy = Edit(original["id"].ToString(), 1);
            Assert.NotEqual(original["SN"], copy.Field<TextBox>("TxtGoodsSN").Text);
            Assert.Equal("【B】卧室", copy.Field<ryControls.DoubleText>("DtLocation").Text);
            Assert.True(copy.Field<NumericUpDown>("NumCount").Enabled);
            DataRow row = Save(copy);
            // Saving the copy adds a new record instead of changing the original.
            Assert.NotEqual(original["id"], row["id"]);
            Assert.Equal(new object[] { "拖鞋", "双", 3m, "5" }, new object[] { row["Name"], row["Unit"], row["iCount"].ToDecimal(), row["LocationId"] });
        }
    }
}
