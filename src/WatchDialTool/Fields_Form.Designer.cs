namespace WatchDialTool
{
  partial class Fields_Form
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
      if (disposing && (components != null)) {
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
      this.listView1 = new System.Windows.Forms.ListView();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
      this.Save_userButton = new WatchDialTool.UserControls.UserButton();
      this.Delete_userButton = new WatchDialTool.UserControls.UserButton();
      this.Add_userButton = new WatchDialTool.UserControls.UserButton();
      this.SuspendLayout();
      // 
      // listView1
      // 
      this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1});
      this.listView1.Font = new System.Drawing.Font("宋体", 12F);
      this.listView1.FullRowSelect = true;
      this.listView1.GridLines = true;
      this.listView1.HideSelection = false;
      this.listView1.Location = new System.Drawing.Point(12, 23);
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(158, 219);
      this.listView1.TabIndex = 0;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader2
      // 
      this.columnHeader2.DisplayIndex = 1;
      this.columnHeader2.Width = 1;
      // 
      // columnHeader1
      // 
      this.columnHeader1.DisplayIndex = 0;
      this.columnHeader1.Text = "字段名";
      this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeader1.Width = 156;
      // 
      // propertyGrid1
      // 
      this.propertyGrid1.Font = new System.Drawing.Font("宋体", 10F);
      this.propertyGrid1.Location = new System.Drawing.Point(213, 23);
      this.propertyGrid1.Name = "propertyGrid1";
      this.propertyGrid1.Size = new System.Drawing.Size(179, 299);
      this.propertyGrid1.TabIndex = 1;
      this.propertyGrid1.ToolbarVisible = false;
      this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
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
      this.Save_userButton.Location = new System.Drawing.Point(12, 297);
      this.Save_userButton.Name = "Save_userButton";
      this.Save_userButton.Size = new System.Drawing.Size(76, 34);
      this.Save_userButton.TabIndex = 99;
      this.Save_userButton.Text = "保存";
      this.Save_userButton.Thickness = 1;
      this.Save_userButton.UseVisualStyleBackColor = true;
      // 
      // Delete_userButton
      // 
      this.Delete_userButton.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
      this.Delete_userButton.BorderColor = System.Drawing.Color.Black;
      this.Delete_userButton.CustomColor = System.Drawing.Color.Empty;
      this.Delete_userButton.DownColor = System.Drawing.Color.Empty;
      this.Delete_userButton.FlatAppearance.BorderSize = 0;
      this.Delete_userButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Delete_userButton.isIcon = false;
      this.Delete_userButton.Location = new System.Drawing.Point(94, 257);
      this.Delete_userButton.Name = "Delete_userButton";
      this.Delete_userButton.Size = new System.Drawing.Size(76, 34);
      this.Delete_userButton.TabIndex = 98;
      this.Delete_userButton.Text = "删除";
      this.Delete_userButton.Thickness = 1;
      this.Delete_userButton.UseVisualStyleBackColor = true;
      this.Delete_userButton.Click += new System.EventHandler(this.Delete_userButton_Click);
      // 
      // Add_userButton
      // 
      this.Add_userButton.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
      this.Add_userButton.BorderColor = System.Drawing.Color.Black;
      this.Add_userButton.CustomColor = System.Drawing.Color.Empty;
      this.Add_userButton.DownColor = System.Drawing.Color.Empty;
      this.Add_userButton.FlatAppearance.BorderSize = 0;
      this.Add_userButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Add_userButton.isIcon = false;
      this.Add_userButton.Location = new System.Drawing.Point(12, 257);
      this.Add_userButton.Name = "Add_userButton";
      this.Add_userButton.Size = new System.Drawing.Size(76, 34);
      this.Add_userButton.TabIndex = 97;
      this.Add_userButton.Text = "添加";
      this.Add_userButton.Thickness = 1;
      this.Add_userButton.UseVisualStyleBackColor = true;
      this.Add_userButton.Click += new System.EventHandler(this.Add_userButton_Click);
      // 
      // Fields_Form
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(404, 350);
      this.Controls.Add(this.Save_userButton);
      this.Controls.Add(this.Delete_userButton);
      this.Controls.Add(this.Add_userButton);
      this.Controls.Add(this.propertyGrid1);
      this.Controls.Add(this.listView1);
      this.MaximumSize = new System.Drawing.Size(420, 389);
      this.MinimumSize = new System.Drawing.Size(420, 389);
      this.Name = "Fields_Form";
      this.Text = "编辑字段";
      this.Load += new System.EventHandler(this.Fields_Form_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Fields_Form_FormClosed);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.PropertyGrid propertyGrid1;
    private UserControls.UserButton Add_userButton;
    private UserControls.UserButton Delete_userButton;
    private UserControls.UserButton Save_userButton;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader1;
  }
}
