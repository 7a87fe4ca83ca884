namespace WatchDialTool
{
    partial class UserData_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Name_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fields_userButton = new WatchDialTool.UserControls.UserButton();
            this.Save_userButton = new WatchDialTool.UserControls.UserButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Column,
            this.Value_Column});
            this.dataGridView1.Font = new System.Drawing.Font("宋体", 12F);
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(300, 260);
            this.dataGridView1.TabIndex = 0;
            // 
            // Name_Column
            // 
            this.Name_Column.HeaderText = "字段名";
            this.Name_Column.Name = "Name_Column";
            this.Name_Column.ReadOnly = true;
            this.Name_Column.Width = 150;
            // 
            // Value_Column
            // 
            this.Value_Column.HeaderText = "值";
            this.Value_Column.Name = "Value_Column";
            this.Value_Column.Width = 147;
            // 
            // Fields_userButton
            // 
            this.Fields_userButton.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.Fields_userButton.BorderColor = System.Drawing.Color.Black;
            this.Fields_userButton.CustomColor = System.Drawing.Color.Empty;
            this.Fields_userButton.DownColor = System.Drawing.Color.Empty;
            this.Fields_userButton.FlatAppearance.BorderSize = 0;
            this.Fields_userButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Fields_userButton.isIcon = false;
            this.Fields_userButton.Location = new System.Drawing.Point(12, 284);
            this.Fields_userButton.Name = "Fields_userButton";
            this.Fields_userButton.Size = new System.Drawing.Size(100, 34);
            this.Fields_userButton.TabIndex = 1;
            this.Fields_userButton.Text = "编辑字段";
            this.Fields_userButton.Thickness = 1;
            this.Fields_userButton.UseVisualStyleBackColor = true;
            this.Fields_userButton.Click += new System.EventHandler(this.Fields_userButton_Click);
            // 
            // Save_userButton
            // 
            this.Save_userButton.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.Save_userButton.BorderColor = System.Drawing.Color.Black;
            this.Save_userButton.CustomColor = System.Drawing.Color.Empty;
            this.Save_userButton.DownColor = System.Drawing.Color.Empty;
            this.Save_userButton.FlatAppearance.BorderSize = 0;
            this.Save_userButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Save_userButton.isIcon = false;
            this.Save_userButton.Location = new System.Drawing.Point(236, 284);
            this.Save_userButton.Name = "Save_userButton";
            this.Save_userButton.Size = new System.Drawing.Size(76, 34);
            this.Save_userButton.TabIndex = 2;
            this.Save_userButton.Text = "保存";
            this.Save_userButton.Thickness = 1;
            this.Save_userButton.UseVisualStyleBackColor = true;
            this.Save_userButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // UserData_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 330);
            this.Controls.Add(this.Save_userButton);
            this.Controls.Add(this.Fields_userButton);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UserData_Form";
            this.Text = "自定义数据";
            this.Load += new System.EventHandler(this.UserData_Form_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserData_Form_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value_Column;
        private UserControls.UserButton Fields_userButton;
        private UserControls.UserButton Save_userButton;
    }
}
