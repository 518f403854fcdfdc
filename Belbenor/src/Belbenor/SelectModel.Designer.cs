namespace Belbenor
{
    partial class SelectModel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectModel));
            this.listView_Model = new System.Windows.Forms.ListView();
            this.ModelGraphic = new System.Windows.Forms.ImageList(this.components);
            this.button_Rescan = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.checkBox_FDO = new System.Windows.Forms.CheckBox();
            this.label_NotFound = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView_Model
            // 
            this.listView_Model.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listView_Model.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Model.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView_Model.FullRowSelect = true;
            this.listView_Model.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_Model.HideSelection = false;
            this.listView_Model.LargeImageList = this.ModelGraphic;
            this.listView_Model.Location = new System.Drawing.Point(1, 1);
            this.listView_Model.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView_Model.MultiSelect = false;
            this.listView_Model.Name = "listView_Model";
            this.listView_Model.Size = new System.Drawing.Size(434, 188);
            this.listView_Model.TabIndex = 0;
            this.listView_Model.TileSize = new System.Drawing.Size(20, 20);
            this.listView_Model.UseCompatibleStateImageBehavior = false;
            this.listView_Model.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_Model_MouseDoubleClick);
            this.listView_Model.SelectedIndexChanged += new System.EventHandler(this.listView_Model_SelectedIndexChanged);
            this.listView_Model.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_Model_KeyDown);
            // 
            // ModelGraphic
            // 
            this.ModelGraphic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ModelGraphic.ImageStream")));
            this.ModelGraphic.TransparentColor = System.Drawing.Color.Transparent;
            this.ModelGraphic.Images.SetKeyName(0, "64_48_icon.png");
            // 
            // button_Rescan
            // 
            this.button_Rescan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Rescan.Enabled = false;
            this.button_Rescan.Location = new System.Drawing.Point(186, 200);
            this.button_Rescan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Rescan.Name = "button_Rescan";
            this.button_Rescan.Size = new System.Drawing.Size(73, 23);
            this.button_Rescan.TabIndex = 2;
            this.button_Rescan.Text = "Rescan";
            this.button_Rescan.UseVisualStyleBackColor = true;
            this.button_Rescan.Click += new System.EventHandler(this.button_Rescan_Click);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.Location = new System.Drawing.Point(265, 200);
            this.button_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(73, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "Select";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.Location = new System.Drawing.Point(344, 200);
            this.button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(73, 23);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // checkBox_FDO
            // 
            this.checkBox_FDO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_FDO.AutoSize = true;
            this.checkBox_FDO.Location = new System.Drawing.Point(5, 203);
            this.checkBox_FDO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_FDO.Name = "checkBox_FDO";
            this.checkBox_FDO.Size = new System.Drawing.Size(149, 19);
            this.checkBox_FDO.TabIndex = 3;
            this.checkBox_FDO.Text = "Do not show at startup";
            this.checkBox_FDO.UseVisualStyleBackColor = true;
            // 
            // label_NotFound
            // 
            this.label_NotFound.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_NotFound.BackColor = System.Drawing.SystemColors.Window;
            this.label_NotFound.Location = new System.Drawing.Point(5, 9);
            this.label_NotFound.Name = "label_NotFound";
            this.label_NotFound.Size = new System.Drawing.Size(426, 174);
            this.label_NotFound.TabIndex = 4;
            this.label_NotFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_NotFound.UseMnemonic = false;
            // 
            // SelectModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 228);
            this.Controls.Add(this.label_NotFound);
            this.Controls.Add(this.checkBox_FDO);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Rescan);
            this.Controls.Add(this.listView_Model);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(445, 255);
            this.Name = "SelectModel";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ES Utility - Select AV Receiver";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectModel_Load);
            this.Shown += new System.EventHandler(this.SelectModel_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectModel_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_Model;
        private System.Windows.Forms.Button button_Rescan;
        private System.Windows.Forms.ImageList ModelGraphic;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.CheckBox checkBox_FDO;
        private System.Windows.Forms.Label label_NotFound;
    }
}
