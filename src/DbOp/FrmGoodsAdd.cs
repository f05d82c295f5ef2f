/*
 * Creates or edits one goods record through the remote API and keeps its pictures on a WebDav
 * store. The constructor fetches a fresh SN. The caller then sets isAdd, LocationId and mr and
 * calls GetByAdd or GetInfo; isAdd must be set before GetInfo, because GetInfo branches on it. The
 * user edits fields, picks or captures a logo, and captures extra pictures. BtnOK_Click validates,
 * uploads pending files, posts SaveGoods, and only after success deletes replaced files and closes
 * through ModalForm. The fields last_img, last_img2 and select_img carry what the save needs to
 * tell new files from existing ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ryCommon;

namespace MyHouse.DbOp
{
    public partial class FrmGoodsAdd : RySkins.SKinForm
    {
        /// <summary>
        /// 此窗体对象
        /// </summary>
        public ryCommon.ModalForm mr = null;

        /// <summary>
        /// 是否是修改状态
        /// 
        /// </summary>
        public int isAdd = 1;

        /// <summary>
        /// 当前选取项id
        /// </summary>
        public string selectId = "-1";

        /// <summary>
        /// 初始化状态，存放位置id
        /// </summary>
        public int LocationId { get; set; } = 0;
 

        /// <summary>
        /// Every construction asks the server for a new SN, including forms later filled by GetInfo
        /// in edit mode. Index 0 makes a fresh form start with the first unit in the list.
        /// </summary>
        public FrmGoodsAdd()
        {
            InitializeComponent();
            TxtGoodsSN.Text = GetNewId();
            CbbUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// 获得新的goods sn
        /// </summary>
        /// <returns></returns>
        public string GetNewId()
        {
            // Yields the response's "datas" value, or an empty string when the call fails;
            // BtnOK_Click does not check the SN, so an empty one would be posted as is.
            API.PostResult ret = API.API.Get("Goods", "GetNewGoodsId");
            if (ret.IsOK)
            {
                return ret.Get("datas", "");
            }
            return "";
        }

        /// <summary>
        /// 初始化添加状态，获得添加位置
        /// </summary>
        public void GetByAdd()
        {
            //获得选取位置内容
            API.PostResult ret = API.API.Post("Goods", "GetLocation", "id=" + LocationId.ToString());
            // The picker is filled only when the lookup succeeds and returns a row; otherwise it
            // is left as it was, and the user must pick a location before saving.
            if (ret.IsOK)
            {
                DataTable dt = ret.List;
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    DtLocation.selectId = LocationId.ToString();
                    // Display format is 【SN】Name, e.g. SN "A01" and name "Shelf" give 【A01】Shelf;
                    // GetInfo builds the same text.
                    DtLocation.Text = "【" + dr["SN"].ToString() + "】" + dr["Name"].ToString();
                }
            }


        }

        /// <summary>
        /// 获得物品记录
        /// </summary>
        /// <param name="id"></param>
        public void GetInfo(string id)
        {
            // Set before the request, so in edit mode a later save posts this id even if the
            // lookup fails.
            selectId = id;
           
            //获得物品
            string dataString = "api=GetGoods&id=" + id;
            API.PostResult postResult = API.API.Post("Goods", "GetGoods", dataString);
            if (postResult.IsOK)
            {                
                DataTable dt = postResult.List;
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    this.TxtBarCode.Text= dr["BarCode"].ToString();


                    this.txtName.Text = dr["Name"].ToString();
                    this.NumCount.Value = dr["iCount"].ToDecimal();

                    // A stored unit missing from the built-in list is appended first, so setting
                    // Text shows it as a list entry.
                    if(!CbbUnit.Items.Contains(dr["Unit"].ToString()))
                    {
                        CbbUnit.Items.Add(dr["Unit"].ToString());
                    }

                    this.CbbUnit.Text = dr["Unit"].ToString();
                    this.TxtDes.Text = dr["Des"].ToString();
                    this.NumCleanInterval.Value = dr["CleanInterval"].ToInt();
                    this.NumChargingInterval.Value = dr["ChargingInterval"].ToInt();


                    // OutTime 0 means no expiry. Otherwise the stored value is one day after the
                    // chosen date, as BtnOK_Click writes it, so a day is subtracted here: pick D,
                    // save stores D+1 at midnight, reload shows D again.
                    long outTime = dr["OutTime"].ToInt64();
                    if(outTime==0)
                    {
                        this.DtOutTime.Checked = false;
                    }
                    else
                    {
                        this.DtOutTime.Checked = true;
                        this.DtOutTime.Value = outTime.ToDateTime().AddDays(-1);
                    }

                    // 0 is edit mode: keep the SN, lock count and unit, and load pictures. Any
                    // other value uses the record as a template for a new item, with a new SN,
                    // selectId "0" and no pictures copied.
                    if (isAdd == 0)
                    {
                        this.TxtGoodsSN.Text = dr["SN"].ToString();

                        //选取物品修改状态，设置部分属性
                        this.NumCount.Enabled = false;
                        this.CbbUnit.Enabled = false; //持有单位时物状态，不允许更改

                        // Remembers the stored logo path; the save keeps it unless a new logo was
                        // chosen, and in that case deletes it after success.
                        last_img = dr["img"].ToString();

                        this.PicLogo.Image=API.WebDav.LoadPic(Public_Config.WebDav_VistorUrl+"/"  +last_img );

                        // img2 holds relative paths one per line; removing \r lets both \r\n and
                        // \n separated lists split the same way, and the empty entries this can
                        // leave are skipped below.
                        string []imgs = dr["img2"].ToString().Replace("\r","").Split('\n');

                        for (int i=0;i < imgs.Length;i ++)
                        {
                            if (imgs[i].Length == 0) continue;
                            Image img1 = API.WebDav.LoadPic(Public_Config.WebDav_VistorUrl + "/" + imgs[i]);
                            // Pictures that fail to load are neither shown nor recorded in
                            // last_img2, so a later save neither lists them in img2 nor deletes
                            // them from the store.
                            if(img1 == null)
                            {
                                continue;
                            }

                            Config.ImageInfo info = new Config.ImageInfo() { Image = img1, Url = imgs[i] };

                            // Each recorded path is checked after a successful save; any path no
                            // longer in the view is deleted from the store.
                            this.last_img2[imgs[i]] = 1;

                            this.iconViewEx1.Items.Add("").Tag = info;
                        }
                    }
                    else
                    {
                        TxtGoodsSN.Text = GetNewId();
                        selectId = "0";
                    }

                    // The id is taken from the record even when the label lookup below fails; in
                    // that case only the label is cleared.
                    DtLocation.selectId = dr["LocationId"].ToString();
                    //获得位置信息
                    dataString = "api=GetLocation&id=" + dr["LocationId"].ToInt().ToString();
                    API.PostResult postResult2 = API.API.Post("Goods", "GetLocation", dataString);
                    if (postResult2.IsOK)
                    {
                        DataTable dt2 = postResult2.List;
                        if (dt2.Rows.Count > 0)
                        {
                            DataRow dr2 = dt2.Rows[0];
                            DtLocation.Text ="【" + dr2["SN"].ToString() + "】" + dr2["Name"].ToString();
                        }
                        else
                        {
                            DtLocation.Text = "";
                        }
                    }else
                    {
                        DtLocation.Text = "";
                    }


                    this.ChkTipOn.Checked = dr["TipOn"].ToBool();
                    decimal tipcount = dr["TipCount"].ToDecimal();
                    // NumTipCount has the default Minimum of 0, and assigning a NumericUpDown
                    // Value below Minimum throws, so negative stored counts are clamped.
                    if (tipcount < 0) tipcount = 0;
                    this.NumTipCount.Value = tipcount;

                }
            }
        }

        /// <summary>
        /// Uploads happen before SaveGoods so the record can name the new files; deletions wait
        /// until the post succeeds so a failed save loses nothing already stored.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {


            //检查
            if (txtName.Text.Length == 0)
            {
                RySkins.Msg.ShowMsg("名称不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (DtLocation.selectId.Length == 0)
            {
                RySkins.Msg.ShowMsg("请选择一个存储位置。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            ryCommonDb.RyQuickSQL qSql = new ryCommonDb.RyQuickSQL("Goods");
            qSql.AddField("SN", TxtGoodsSN.Text);
            qSql.AddField("Name", this.txtName.Text);
            qSql.AddField("BarCode", this.TxtBarCode.Text);
            qSql.AddField("iCount", this.NumCount.Value);

            qSql.AddField("Unit", this.CbbUnit.Text);
            qSql.AddField("LocationId", DtLocation.selectId.ToInt());
            qSql.AddField("Des", this.TxtDes.Text);
            qSql.AddField("img", last_img);
            qSql.AddField("img2", ""); //多图片使用
            // Stores the chosen date at midnight plus one day, or 0 when the picker is unchecked;
            // GetInfo subtracts the day again.
            qSql.AddField("OutTime", this.DtOutTime.Checked?this.DtOutTime.Value.Date.AddDays(1).ToInt64(): 0L);

            qSql.AddField("EditTime", DateTime.Now.ToInt64());
            //物品id层级关系
            qSql.AddField("idPath", Obvitec_Db.GetLocationIdPath(DtLocation.selectId.ToInt()));
            qSql.AddField("TipOn",this.ChkTipOn.Checked?1:0);
            qSql.AddField("TipCount", this.NumTipCount.Value);

            qSql.AddField("CleanInterval", NumCleanInterval.Value);
            qSql.AddField("ChargingInterval", NumChargingInterval.Value);
           
                        

            if (isAdd == 0)
            {                
                // Only edit mode sends an id; without it the post is for a new record.
                qSql.AddField("id", selectId.ToInt());
            }

            //上传文件
            API.WebDav webDav = new API.WebDav(Public_Config.WebDav_Url,Public_Config.WebDav_UserId,Public_Config.WebDav_Pwd);

            //创建文件夹
            string createdir = DateTime.Now.ToString("yyyy-MM");
            // New uploads go into a folder named by the current year and month in the pattern
            // yyyy-MM.
            webDav.CreateDir(createdir);
            // A logo is uploaded only when a new file was picked or captured this session; the
            // previous file is deleted once the save has succeeded.
            if(select_img.Length>0)
            {
                //logo上传
                string NewFileName = createdir + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") + System.IO.Path.GetExtension(select_img);
                webDav.Upload(NewFileName, select_img);
                qSql.AddField("img", NewFileName);
            }

            //多图上传
            string imgs = "";
            Dictionary<string, int> imgs2 = new Dictionary<string, int>(); //保留图片,这写图片未在map存在的图片后面删除
            // Items with a non-empty Path are new captures and get uploaded. The 1-based index
            // suffix keeps names distinct within one second, e.g. the third item becomes
            // <yyyy-MM>/<yyyyMMddHHmmss>_3.png. Loaded items keep their Url. Every Url goes into
            // the list and into imgs2.
            for (int i=0;i < this.iconViewEx1.Items.Count;i ++)
            {
                Config.ImageInfo info = this.iconViewEx1.Items[i].Tag as Config.ImageInfo;
                if(info.Path.Length>0)
                {
                    //上传
                    string NewFileName = createdir + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") +"_"+(i+1)+ System.IO.Path.GetExtension(info.Path);
                    webDav.Upload(NewFileName, info.Path);
                    info.Url = NewFileName;
                }
                imgs += info.Url+"\r\n";
                imgs2[info.Url] = 1;
            }

            // Trim drops the trailing line break, so the stored list splits in GetInfo without a
            // final blank entry.
            qSql.AddField("img2", imgs.Trim());

            qSql.AddField("editTime", DateTime.Now.ToInt64());
            
            // Add mode also posts the author and creation time.
            if (isAdd >= 1)//添加状态
            {
               

                qSql.AddField("AddUser", Obvitec_Db.UserId);
                qSql.AddField("iCount", this.NumCount.Value);
                qSql.AddField("Unit", this.CbbUnit.Text);
                qSql.AddField("addTime", DateTime.Now.ToInt64());
            }
            

            API.PostResult postResult = API.API.Post("Goods", "SaveGoods", qSql.GetPostData());
            if (!postResult.IsOK)
            {
                // The form stays open, and the store keeps the files that the record still names.
                API.API.ErrorJson(postResult);
                return;
            }
            // The old logo is removed only when a new one was uploaded and the record had one
            // before.
            if (select_img.Length > 0 && last_img.Length > 0)
            {
                webDav.DelFile(last_img);
            }
            //删除map中未使用图片(这写图片未在map存在的图片后面删除)
            foreach(var im in last_img2)
            {
                if (!imgs2.ContainsKey(im.Key))
                {
                    webDav.DelFile(im.Key);
                }
            }

            ryCommon.ModalForm.SetDialogResult(this, mr, DialogResult.OK);

        }

        /// <summary>
        /// Nothing is uploaded or deleted; screenshots already written to the local tmp folder stay
        /// there.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            //取消
            ryCommon.ModalForm.SetDialogResult(this, mr, DialogResult.Cancel);
        }

        private void FrmAdd_Load(object sender, EventArgs e)
        {
            
        }

 

        private void DtLocation_OnSelected(object sender, EventArgs e)
        {
            // Opened in selection mode; only an OK result changes the chosen id and name, and the
            // dialog is disposed either way.
            FrmLocationView frmLocation = new FrmLocationView();
            frmLocation.IsSelectedMode = true;
            if(frmLocation.ShowDialog()== DialogResult.OK)
            {
                DtLocation.selectId = frmLocation.SelectId.ToString();
                DtLocation.SelectName = frmLocation.SelectName;
            }
            frmLocation.Dispose();
        }

        /// <summary>
        /// Server-relative path of the current logo; empty until GetInfo loads one in edit mode.
        /// </summary>
        string last_img = "";


        /// <summary>
        /// Keys are paths loaded in edit mode; the value is unused beyond marking presence.
        /// </summary>
        Dictionary<string, int> last_img2 = new Dictionary<string, int>(); //保存，上次添加的图片网址，修改状态如果会删除这写图片

        /// <summary>
        /// Local path of a logo picked or captured in this session; non-empty means BtnOK_Click
        /// uploads it.
        /// </summary>
        string select_img = ""; //本次选择的img图片
        private void PicLogo_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the path is kept; the file is read again at upload time, so it must still
                // exist when the user saves.
                this.select_img = openFileDialog1 .FileName;                

                this.PicLogo.Image = ryCommon.RyImage.LoadPic(select_img);
            }
        }

        private void BtnCapture_Click(object sender, EventArgs e)
        {
            //截屏
            ryCommon._SCREEN_CAPTURE.ScreenCapture sc = new ryCommon._SCREEN_CAPTURE.ScreenCapture();
            Bitmap img = sc.StartCapture(false);
            if (img != null)
            {
                long tick = DateTime.Now.Ticks;
                // The seed mixes the low and high 32 bits of the tick count. The random suffix is
                // 1000 to 9998, since Next's upper bound is exclusive, and it lowers the chance
                // that two captures in the same second share a name.
                var ran = new Random((Int32)(tick & 0xffffffffL) | (Int32)(tick >> 32));   //保证不一样
                string path= Application.StartupPath + "\\UserDb\\tmp\\" + DateTime.Now.ToString("yyyyMMddHHmmss") +
                    ran.Next(1000,9999).ToString()+".png";

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                }

                // Writing the capture to a local file lets the save upload it the same way as a
                // picked file.
                ryCommon.RyImage.SaveHighQualityImage(img,path) ;
                this.select_img = path;

                this.PicLogo.Image = ryCommon.RyImage.LoadPic(select_img);
            }
        }

        private void CbbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the unit into the reminder text, e.g. unit "瓶" gives "瓶进行提醒"; TextChanged
            // below covers typed units and text set by GetInfo.
            label8.Text = this.CbbUnit.Text+ "进行提醒";
        }

        private void ChkTipOn_CheckedChanged(object sender, EventArgs e)
        {
            // The threshold is editable only while reminders are on, but BtnOK_Click posts its
            // value either way.
            this.NumTipCount.Enabled = this.ChkTipOn.Checked;
        }

        private void CbbUnit_TextChanged(object sender, EventArgs e)
        {
            label8.Text = this.CbbUnit.Text + "进行提醒";
         
        }

        private void BtnCapture2_Click(object sender, EventArgs e)
        {
            //截屏
            ryCommon._SCREEN_CAPTURE.ScreenCapture sc = new ryCommon._SCREEN_CAPTURE.ScreenCapture();
            Bitmap img = sc.StartCapture(false);
            if (img != null)
            {
                long tick = DateTime.Now.Ticks;
                var ran = new Random((Int32)(tick & 0xffffffffL) | (Int32)(tick >> 32));   //保证不一样
                string path = Application.StartupPath + "\\UserDb\\tmp\\" + DateTime.Now.ToString("yyyyMMddHHmmss") +
                    ran.Next(1000, 9999).ToString() + ".png";

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                }

                ryCommon.RyImage.SaveHighQualityImage(img, path);

                // New pictures carry a local Path and no Url; BtnOK_Click uploads any item whose
                // Path is non-empty.
                Config.ImageInfo info = new Config.ImageInfo();
                info.Image= ryCommon.RyImage.LoadPic(path);
                info.Path =path;
                this.iconViewEx1.Items.Add("").Tag = info;
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            if(this.iconViewEx1.SelectedItems.Count==0)
            {
                return;
            }

            // Only the view changes here; if the picture came from the record, its file is deleted
            // from the store at the next successful save because its path is missing from imgs2.
            this.iconViewEx1.SelectedItems[0].Remove();
        }

        private void iconViewEx1_DoubleClick(object sender, EventArgs e)
        {
            //预览图片
            if(this.iconViewEx1.SelectedItems.Count==0)
            {
                return;
            }

            Config.ImageInfo info  = this.iconViewEx1.SelectedItems[0].Tag as Config.ImageInfo;
            OTools.FrmPreview frmPreview = new OTools.FrmPreview();
            // Shows the in-memory image in a modal preview, so nothing is fetched again.
            frmPreview.pictureBox1.Image = info.Image;
            frmPreview.ShowDialog();
            frmPreview.Dispose();
        }

        private void BtnReadBarCode_Click(object sender, EventArgs e)
        {
            //读取条码
            string dataString = "api=ReadBarCode";
            // On success the response's "datas" value replaces the bar code; on failure the field
            // keeps its text.
            API.PostResult postResult = API.API.Post("goods.aspx", dataString);
            if (postResult.IsOK)
            {
                this.TxtBarCode.Text = postResult.Get("datas", "");
            }
        }
    }
}
