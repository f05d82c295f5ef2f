/*
 * Shows the storage places from the Goods GetLocationList API as a tree and, in select mode, works
 * as a picker dialog. Load builds one node per place, tagged with its LocationInfo. OK, or a
 * double-click on a node, copies the chosen node into SelectId and SelectName and closes with
 * DialogResult.OK, which the caller checks after ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ryCommon;

namespace MyHouse.DbOp
{
    /// <summary>
    /// The storage places as a tree. In select mode, OK or a double-click returns the chosen place.
    /// </summary>
    public class FrmLocationView : RySkins.SKinForm
    {
        private TreeView TvLocation;
        private ryControls.ButtonEx BtnOK;
        private ryControls.ButtonEx BtnCancel;

        /// <summary>
        /// Set this before showing the form. Load shows the OK button only when it is true, and
        /// when it is false BtnOK_Click does nothing, even on a double-click.
        /// </summary>
        public bool IsSelectedMode { get; set; } = false;
        public int SelectId { get; set; } = 0;
        /// <summary>
        /// Holds the node text, so it carries the 【SN】 prefix as well as the name. SelectId and
        /// SelectName keep their defaults unless OK picks a node.
        /// </summary>
        public string SelectName { get; set; } = "";

        public FrmLocationView()
        {
            InitializeComponent();
        }

        private void FrmLocationView_Load(object sender, EventArgs e)
        {
            BtnOK.Visible = IsSelectedMode;
            API.PostResult result = API.API.Get("Goods", "GetLocationList");
            if (!result.IsOK)
            {
                API.API.ErrorJson(result);
                return;
            }
            // Every column named here must be in the answer, since DataRow throws on an unknown
            // column name.
            List<LocationInfo> list = result.List.Rows.Cast<DataRow>().Select(dr => new LocationInfo
            {
                Id = dr["id"].ToInt(),
                ParentId = dr["ParentId"].ToInt(),
                IdPath = dr["IdPath"].ToString(),
                SN = dr["SN"].ToString(),
                Name = dr["Name"].ToString(),
                ChildrenCount = dr["ChildrenCount"].ToInt(),
                Des = dr["Des"].ToString(),
                AddTime = dr["AddTime"].ToInt64().ToDateTime(),
                Img = dr["Img"].ToString()
            }).ToList();
            // Parents come before their children: their IdPath is shorter.
            Dictionary<int, TreeNode> nodes = new Dictionary<int, TreeNode>();
            foreach (LocationInfo info in list.OrderBy(x => x.IdPath.Length))
            {
                TreeNode node = new TreeNode("【" + info.SN + "】" + info.Name) { Tag = info, ToolTipText = info.Des };
                (nodes.TryGetValue(info.ParentId, out TreeNode parent) ? parent.Nodes : TvLocation.Nodes).Add(node);
                nodes[info.Id] = node;
            }
            TvLocation.ExpandAll();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With no node selected, the dialog simply stays open.
            if (!IsSelectedMode || !(TvLocation.SelectedNode?.Tag is LocationInfo info))
            {
                return;
            }
            SelectId = info.Id;
            SelectName = TvLocation.SelectedNode.Text;
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The double-click handler also calls BtnOK_Click, so it picks a node only in select mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.TvLocation = new TreeView();
            this.BtnOK = new ryControls.ButtonEx();
            this.BtnCancel = new ryControls.ButtonEx();
            this.SuspendLayout();
            this.TvLocation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TvLocation.HideSelection = false;
            this.TvLocation.Location = new System.Drawing.Point(9, 33);
            this.TvLocation.Name = "TvLocation";
            this.TvLocation.ShowNodeToolTips = true;
            this.TvLocation.Size = new System.Drawing.Size(300, 330);
            this.TvLocation.NodeMouseDoubleClick += (s, e) => BtnOK_Click(s, e);
            this.BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOK.BaseColor = System.Drawing.Color.FromArgb(51, 76, 95);
            this.BtnOK.Location = new System.Drawing.Point(173, 369);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(65, 27);
            this.BtnOK.Text = "确定";
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.BaseColor = System.Drawing.Color.FromArgb(51, 76, 95);
            this.BtnCancel.Location = new System.Drawing.Point(244, 369);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(65, 27);
            this.BtnCancel.Text = "取消";
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 405);
            this.Controls.Add(this.TvLocation);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLocationView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "存储位置";
            this.Load += new EventHandler(this.FrmLocationView_Load);
            this.ResumeLayout(false);
        }
    }
}
