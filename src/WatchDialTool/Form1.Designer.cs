namespace WatchDialTool
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.FilePath_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.New_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SaveAs_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Load_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ReLoad_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.label13 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.OutPath_textBox = new System.Windows.Forms.TextBox();
            this.Show_pictureBox = new System.Windows.Forms.PictureBox();
            this.Type1_comboBox = new System.Windows.Forms.ComboBox();
            this.Type_label = new System.Windows.Forms.Label();
            this.Type2_comboBox = new System.Windows.Forms.ComboBox();
            this.Type2_label = new System.Windows.Forms.Label();
            this.Num_label = new System.Windows.Forms.Label();
            this.Num_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Keep_textBox = new System.Windows.Forms.TextBox();
            this.LocationX_label = new System.Windows.Forms.Label();
            this.LocationY_label = new System.Windows.Forms.Label();
            this.LocationX_textBox = new System.Windows.Forms.TextBox();
            this.LocationY_textBox = new System.Windows.Forms.TextBox();
            this.Param1_label = new System.Windows.Forms.Label();
            this.Param1_textBox = new System.Windows.Forms.TextBox();
            this.Mode_lebal = new System.Windows.Forms.Label();
            this.Mode_comboBox = new System.Windows.Forms.ComboBox();
            this.FileName_label = new System.Windows.Forms.Label();
            this.Focus_label = new System.Windows.Forms.Label();
            this.Param1_comboBox = new System.Windows.Forms.ComboBox();
            this.Param2_label = new System.Windows.Forms.Label();
            this.Param2_textBox = new System.Windows.Forms.TextBox();
            this.Param3_textBox = new System.Windows.Forms.TextBox();
            this.Param3_label = new System.Windows.Forms.Label();
            this.OriginalMode_checkBox = new System.Windows.Forms.CheckBox();
            this.Param2_comboBox = new System.Windows.Forms.ComboBox();
            this.Param4_textBox = new System.Windows.Forms.TextBox();
            this.Param4_label = new System.Windows.Forms.Label();
            this.Param5_textBox = new System.Windows.Forms.TextBox();
            this.Param5_label = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.UserID_textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ID_textBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Width_textBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Height_textBox = new System.Windows.Forms.TextBox();
            this.TryRle_checkBox = new System.Windows.Forms.CheckBox();
            this.filter_checkBox = new System.Windows.Forms.CheckBox();
            this.rotmode_checkBox = new System.Windows.Forms.CheckBox();
            this.userButton2 = new WatchDialTool.UserControls.UserButton();
            this.userButton1 = new WatchDialTool.UserControls.UserButton();
            this.SetXCentre_button = new WatchDialTool.UserControls.UserButton();
            this.SetCentre_button = new WatchDialTool.UserControls.UserButton();
            this.AddControl_button = new WatchDialTool.UserControls.UserButton();
            this.PutEnd_button = new WatchDialTool.UserControls.UserButton();
            this.PutStart_button = new WatchDialTool.UserControls.UserButton();
            this.PutDown_button = new WatchDialTool.UserControls.UserButton();
            this.PutUp_button = new WatchDialTool.UserControls.UserButton();
            this.Output_button = new WatchDialTool.UserControls.UserButton();
            this.Delete_button = new WatchDialTool.UserControls.UserButton();
            this.Start_button = new WatchDialTool.UserControls.UserButton();
            this.OpenFile_button = new WatchDialTool.UserControls.UserButton();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Show_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FilePath_label});
            this.statusStrip1.Location = new System.Drawing.Point(0, 607);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1262, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // FilePath_label
            // 
            this.FilePath_label.Name = "FilePath_label";
            this.FilePath_label.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New_toolStripButton,
            this.Save_toolStripButton,
            this.SaveAs_toolStripButton,
            this.Load_toolStripButton,
            this.ReLoad_toolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1262, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // New_toolStripButton
            // 
            this.New_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.New_toolStripButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.New_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("New_toolStripButton.Image")));
            this.New_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.New_toolStripButton.Name = "New_toolStripButton";
            this.New_toolStripButton.Size = new System.Drawing.Size(41, 24);
            this.New_toolStripButton.Text = "新建";
            this.New_toolStripButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // Save_toolStripButton
            // 
            this.Save_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Save_toolStripButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.Save_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Save_toolStripButton.Image")));
            this.Save_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save_toolStripButton.Name = "Save_toolStripButton";
            this.Save_toolStripButton.Size = new System.Drawing.Size(41, 24);
            this.Save_toolStripButton.Text = "保存";
            this.Save_toolStripButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // SaveAs_toolStripButton
            // 
            this.SaveAs_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SaveAs_toolStripButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.SaveAs_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveAs_toolStripButton.Image")));
            this.SaveAs_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveAs_toolStripButton.Name = "SaveAs_toolStripButton";
            this.SaveAs_toolStripButton.Size = new System.Drawing.Size(55, 24);
            this.SaveAs_toolStripButton.Text = "另存为";
            this.SaveAs_toolStripButton.Click += new System.EventHandler(this.SaveAsButton_Click);
            // 
            // Load_toolStripButton
            // 
            this.Load_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Load_toolStripButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.Load_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Load_toolStripButton.Image")));
            this.Load_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Load_toolStripButton.Name = "Load_toolStripButton";
            this.Load_toolStripButton.Size = new System.Drawing.Size(41, 24);
            this.Load_toolStripButton.Text = "加载";
            this.Load_toolStripButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // ReLoad_toolStripButton
            // 
            this.ReLoad_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ReLoad_toolStripButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.ReLoad_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ReLoad_toolStripButton.Image")));
            this.ReLoad_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReLoad_toolStripButton.Name = "ReLoad_toolStripButton";
            this.ReLoad_toolStripButton.Size = new System.Drawing.Size(41, 24);
            this.ReLoad_toolStripButton.Text = "重载";
            this.ReLoad_toolStripButton.Click += new System.EventHandler(this.ReLoadButton_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label13.Location = new System.Drawing.Point(4, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 21);
            this.label13.TabIndex = 54;
            this.label13.Text = "控件列表:";
            // 
            // listView1
            // 
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(24, 64);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.Size = new System.Drawing.Size(412, 399);
            this.listView1.TabIndex = 53;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // OutPath_textBox
            // 
            this.OutPath_textBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.OutPath_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.OutPath_textBox.Location = new System.Drawing.Point(116, 572);
            this.OutPath_textBox.Name = "OutPath_textBox";
            this.OutPath_textBox.ReadOnly = true;
            this.OutPath_textBox.Size = new System.Drawing.Size(602, 29);
            this.OutPath_textBox.TabIndex = 59;
            // 
            // Show_pictureBox
            // 
            this.Show_pictureBox.Location = new System.Drawing.Point(724, 58);
            this.Show_pictureBox.Name = "Show_pictureBox";
            this.Show_pictureBox.Size = new System.Drawing.Size(512, 512);
            this.Show_pictureBox.TabIndex = 60;
            this.Show_pictureBox.TabStop = false;
            // 
            // Type1_comboBox
            // 
            this.Type1_comboBox.BackColor = System.Drawing.Color.White;
            this.Type1_comboBox.DropDownHeight = 150;
            this.Type1_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Type1_comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Type1_comboBox.FormattingEnabled = true;
            this.Type1_comboBox.IntegralHeight = false;
            this.Type1_comboBox.Items.AddRange(new object[] {
            "1 指针",
            "2 图片",
            "3 文本",
            "4 数字",
            "5 快捷按钮",
            "6 进度条"});
            this.Type1_comboBox.Location = new System.Drawing.Point(455, 90);
            this.Type1_comboBox.Name = "Type1_comboBox";
            this.Type1_comboBox.Size = new System.Drawing.Size(108, 29);
            this.Type1_comboBox.TabIndex = 62;
            this.Type1_comboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeChanged_Click);
            // 
            // Type_label
            // 
            this.Type_label.AutoSize = true;
            this.Type_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Type_label.Location = new System.Drawing.Point(453, 66);
            this.Type_label.Name = "Type_label";
            this.Type_label.Size = new System.Drawing.Size(74, 21);
            this.Type_label.TabIndex = 61;
            this.Type_label.Text = "资源类型";
            // 
            // Type2_comboBox
            // 
            this.Type2_comboBox.DropDownHeight = 150;
            this.Type2_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Type2_comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Type2_comboBox.FormattingEnabled = true;
            this.Type2_comboBox.IntegralHeight = false;
            this.Type2_comboBox.Items.AddRange(new object[] {
            "null"});
            this.Type2_comboBox.Location = new System.Drawing.Point(576, 90);
            this.Type2_comboBox.Name = "Type2_comboBox";
            this.Type2_comboBox.Size = new System.Drawing.Size(124, 29);
            this.Type2_comboBox.TabIndex = 64;
            this.Type2_comboBox.SelectionChangeCommitted += new System.EventHandler(this.Type1Changed_Click);
            // 
            // Type2_label
            // 
            this.Type2_label.AutoSize = true;
            this.Type2_label.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Type2_label.Location = new System.Drawing.Point(570, 66);
            this.Type2_label.Name = "Type2_label";
            this.Type2_label.Size = new System.Drawing.Size(106, 21);
            this.Type2_label.TabIndex = 63;
            this.Type2_label.Text = "绑定数据类型";
            // 
            // Num_label
            // 
            this.Num_label.AutoSize = true;
            this.Num_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_label.Location = new System.Drawing.Point(451, 122);
            this.Num_label.Name = "Num_label";
            this.Num_label.Size = new System.Drawing.Size(74, 21);
            this.Num_label.TabIndex = 65;
            this.Num_label.Text = "拼图数量";
            // 
            // Num_textBox
            // 
            this.Num_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Num_textBox.Location = new System.Drawing.Point(455, 146);
            this.Num_textBox.MaxLength = 4;
            this.Num_textBox.Name = "Num_textBox";
            this.Num_textBox.Size = new System.Drawing.Size(108, 29);
            this.Num_textBox.TabIndex = 66;
            this.Num_textBox.Validated += new System.EventHandler(this.TextBox_Visited);
            this.Num_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(570, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 21);
            this.label1.TabIndex = 67;
            this.label1.Text = "保留位";
            // 
            // Keep_textBox
            // 
            this.Keep_textBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Keep_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Keep_textBox.Location = new System.Drawing.Point(576, 146);
            this.Keep_textBox.MaxLength = 4;
            this.Keep_textBox.Name = "Keep_textBox";
            this.Keep_textBox.Size = new System.Drawing.Size(124, 29);
            this.Keep_textBox.TabIndex = 68;
            this.Keep_textBox.Text = "0";
            this.Keep_textBox.Validated += new System.EventHandler(this.TextBox_Visited);
            this.Keep_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // LocationX_label
            // 
            this.LocationX_label.AutoSize = true;
            this.LocationX_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LocationX_label.Location = new System.Drawing.Point(453, 179);
            this.LocationX_label.Name = "LocationX_label";
            this.LocationX_label.Size = new System.Drawing.Size(52, 21);
            this.LocationX_label.TabIndex = 69;
            this.LocationX_label.Text = "坐标X";
            // 
            // LocationY_label
            // 
            this.LocationY_label.AutoSize = true;
            this.LocationY_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LocationY_label.Location = new System.Drawing.Point(570, 179);
            this.LocationY_label.Name = "LocationY_label";
            this.LocationY_label.Size = new System.Drawing.Size(52, 21);
            this.LocationY_label.TabIndex = 70;
            this.LocationY_label.Text = "坐标Y";
            // 
            // LocationX_textBox
            // 
            this.LocationX_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LocationX_textBox.Location = new System.Drawing.Point(455, 203);
            this.LocationX_textBox.MaxLength = 4;
            this.LocationX_textBox.Name = "LocationX_textBox";
            this.LocationX_textBox.Size = new System.Drawing.Size(108, 29);
            this.LocationX_textBox.TabIndex = 71;
            this.LocationX_textBox.Validated += new System.EventHandler(this.TextBox_Visited);
            this.LocationX_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // LocationY_textBox
            // 
            this.LocationY_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LocationY_textBox.Location = new System.Drawing.Point(576, 203);
            this.LocationY_textBox.MaxLength = 4;
            this.LocationY_textBox.Name = "LocationY_textBox";
            this.LocationY_textBox.Size = new System.Drawing.Size(124, 29);
            this.LocationY_textBox.TabIndex = 72;
            this.LocationY_textBox.Validated += new System.EventHandler(this.TextBox_Visited);
            this.LocationY_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // Param1_label
            // 
            this.Param1_label.AutoSize = true;
            this.Param1_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Param1_label.Location = new System.Drawing.Point(453, 236);
            this.Param1_label.Name = "Param1_label";
            this.Param1_label.Size = new System.Drawing.Size(51, 21);
            this.Param1_label.TabIndex = 73;
            this.Param1_label.Text = "参数1";
            this.Param1_label.Visible = false;
            // 
            // Param1_textBox
            // 
            this.Param1_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param1_textBox.Location = new System.Drawing.Point(455, 260);
            this.Param1_textBox.MaxLength = 4;
            this.Param1_textBox.Name = "Param1_textBox";
            this.Param1_textBox.Size = new System.Drawing.Size(245, 29);
            this.Param1_textBox.TabIndex = 75;
            this.Param1_textBox.Text = "0";
            this.Param1_textBox.Visible = false;
            this.Param1_textBox.Validated += new System.EventHandler(this.ParamTextBox_Visited);
            this.Param1_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // Mode_lebal
            // 
            this.Mode_lebal.AutoSize = true;
            this.Mode_lebal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Mode_lebal.Location = new System.Drawing.Point(922, 578);
            this.Mode_lebal.Name = "Mode_lebal";
            this.Mode_lebal.Size = new System.Drawing.Size(74, 21);
            this.Mode_lebal.TabIndex = 81;
            this.Mode_lebal.Text = "转换格式";
            // 
            // Mode_comboBox
            // 
            this.Mode_comboBox.DropDownHeight = 150;
            this.Mode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Mode_comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Mode_comboBox.FormattingEnabled = true;
            this.Mode_comboBox.IntegralHeight = false;
            this.Mode_comboBox.Items.AddRange(new object[] {
            "RGB565",
            "ARGB8888",
            "BMP"});
            this.Mode_comboBox.Location = new System.Drawing.Point(1000, 574);
            this.Mode_comboBox.Name = "Mode_comboBox";
            this.Mode_comboBox.Size = new System.Drawing.Size(116, 29);
            this.Mode_comboBox.TabIndex = 85;
            this.Mode_comboBox.SelectionChangeCommitted += new System.EventHandler(this.StaticText_Changed);
            // 
            // FileName_label
            // 
            this.FileName_label.AutoSize = true;
            this.FileName_label.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FileName_label.Location = new System.Drawing.Point(525, 37);
            this.FileName_label.Name = "FileName_label";
            this.FileName_label.Size = new System.Drawing.Size(0, 21);
            this.FileName_label.TabIndex = 88;
            // 
            // Focus_label
            // 
            this.Focus_label.AutoSize = true;
            this.Focus_label.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Focus_label.Location = new System.Drawing.Point(489, 481);
            this.Focus_label.Name = "Focus_label";
            this.Focus_label.Size = new System.Drawing.Size(0, 21);
            this.Focus_label.TabIndex = 89;
            // 
            // Param1_comboBox
            // 
            this.Param1_comboBox.DropDownHeight = 150;
            this.Param1_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Param1_comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param1_comboBox.FormattingEnabled = true;
            this.Param1_comboBox.IntegralHeight = false;
            this.Param1_comboBox.Items.AddRange(new object[] {
            "1 卡路里文本",
            "2 步数文本",
            "3 距离文本",
            "4 心率文本",
            "5 血氧文本",
            "6 血糖文本",
            "7 天气文本",
            "8 气压计文本",
            "9 温度文本",
            "10 温度单位文本",
            "11 海拔文本",
            "12 运动文本",
            "13 年文本",
            "14 月文本",
            "15 日文本",
            "16 时文本",
            "17 分文本",
            "18 秒文本"});
            this.Param1_comboBox.Location = new System.Drawing.Point(455, 260);
            this.Param1_comboBox.Name = "Param1_comboBox";
            this.Param1_comboBox.Size = new System.Drawing.Size(245, 29);
            this.Param1_comboBox.TabIndex = 91;
            this.Param1_comboBox.Visible = false;
            this.Param1_comboBox.SelectionChangeCommitted += new System.EventHandler(this.StaticText_Changed);
            // 
            // Param2_label
            // 
            this.Param2_label.AutoSize = true;
            this.Param2_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Param2_label.Location = new System.Drawing.Point(455, 296);
            this.Param2_label.Name = "Param2_label";
            this.Param2_label.Size = new System.Drawing.Size(51, 21);
            this.Param2_label.TabIndex = 74;
            this.Param2_label.Text = "参数2";
            this.Param2_label.Visible = false;
            // 
            // Param2_textBox
            // 
            this.Param2_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param2_textBox.Location = new System.Drawing.Point(455, 320);
            this.Param2_textBox.MaxLength = 65536;
            this.Param2_textBox.Name = "Param2_textBox";
            this.Param2_textBox.Size = new System.Drawing.Size(245, 29);
            this.Param2_textBox.TabIndex = 76;
            this.Param2_textBox.Text = "0";
            this.Param2_textBox.Visible = false;
            this.Param2_textBox.Validated += new System.EventHandler(this.ParamTextBox_Visited);
            this.Param2_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // Param3_textBox
            // 
            this.Param3_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param3_textBox.Location = new System.Drawing.Point(577, 320);
            this.Param3_textBox.MaxLength = 4;
            this.Param3_textBox.Name = "Param3_textBox";
            this.Param3_textBox.Size = new System.Drawing.Size(123, 29);
            this.Param3_textBox.TabIndex = 93;
            this.Param3_textBox.Text = "0";
            this.Param3_textBox.Visible = false;
            this.Param3_textBox.Validated += new System.EventHandler(this.ParamTextBox_Visited);
            this.Param3_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // Param3_label
            // 
            this.Param3_label.AutoSize = true;
            this.Param3_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Param3_label.Location = new System.Drawing.Point(577, 296);
            this.Param3_label.Name = "Param3_label";
            this.Param3_label.Size = new System.Drawing.Size(51, 21);
            this.Param3_label.TabIndex = 92;
            this.Param3_label.Text = "参数3";
            this.Param3_label.Visible = false;
            // 
            // OriginalMode_checkBox
            // 
            this.OriginalMode_checkBox.AutoSize = true;
            this.OriginalMode_checkBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OriginalMode_checkBox.Location = new System.Drawing.Point(624, 457);
            this.OriginalMode_checkBox.Name = "OriginalMode_checkBox";
            this.OriginalMode_checkBox.Size = new System.Drawing.Size(93, 25);
            this.OriginalMode_checkBox.TabIndex = 96;
            this.OriginalMode_checkBox.Text = "原图模式";
            this.OriginalMode_checkBox.UseVisualStyleBackColor = true;
            this.OriginalMode_checkBox.CheckedChanged += new System.EventHandler(this.OriginalMode_checkBox_CheckedChanged);
            // 
            // Param2_comboBox
            // 
            this.Param2_comboBox.DropDownHeight = 150;
            this.Param2_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Param2_comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param2_comboBox.FormattingEnabled = true;
            this.Param2_comboBox.IntegralHeight = false;
            this.Param2_comboBox.Items.AddRange(new object[] {
            "1 卡路里文本",
            "2 步数文本",
            "3 距离文本",
            "4 心率文本",
            "5 血氧文本",
            "6 血糖文本",
            "7 天气文本",
            "8 气压计文本",
            "9 温度文本",
            "10 温度单位文本",
            "11 海拔文本",
            "12 运动文本",
            "13 年文本",
            "14 月文本",
            "15 日文本",
            "16 时文本",
            "17 分文本",
            "18 秒文本"});
            this.Param2_comboBox.Location = new System.Drawing.Point(455, 320);
            this.Param2_comboBox.Name = "Param2_comboBox";
            this.Param2_comboBox.Size = new System.Drawing.Size(245, 29);
            this.Param2_comboBox.TabIndex = 97;
            this.Param2_comboBox.Visible = false;
            this.Param2_comboBox.SelectionChangeCommitted += new System.EventHandler(this.StaticText_Changed);
            // 
            // Param4_textBox
            // 
            this.Param4_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param4_textBox.Location = new System.Drawing.Point(455, 379);
            this.Param4_textBox.MaxLength = 4;
            this.Param4_textBox.Name = "Param4_textBox";
            this.Param4_textBox.Size = new System.Drawing.Size(245, 29);
            this.Param4_textBox.TabIndex = 99;
            this.Param4_textBox.Text = "0";
            this.Param4_textBox.Visible = false;
            this.Param4_textBox.Validated += new System.EventHandler(this.ParamTextBox_Visited);
            this.Param4_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // Param4_label
            // 
            this.Param4_label.AutoSize = true;
            this.Param4_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Param4_label.Location = new System.Drawing.Point(455, 355);
            this.Param4_label.Name = "Param4_label";
            this.Param4_label.Size = new System.Drawing.Size(51, 21);
            this.Param4_label.TabIndex = 98;
            this.Param4_label.Text = "参数4";
            this.Param4_label.Visible = false;
            // 
            // Param5_textBox
            // 
            this.Param5_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Param5_textBox.Location = new System.Drawing.Point(577, 379);
            this.Param5_textBox.MaxLength = 4;
            this.Param5_textBox.Name = "Param5_textBox";
            this.Param5_textBox.Size = new System.Drawing.Size(123, 29);
            this.Param5_textBox.TabIndex = 101;
            this.Param5_textBox.Text = "0";
            this.Param5_textBox.Visible = false;
            this.Param5_textBox.Validated += new System.EventHandler(this.ParamTextBox_Visited);
            this.Param5_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // Param5_label
            // 
            this.Param5_label.AutoSize = true;
            this.Param5_label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Param5_label.Location = new System.Drawing.Point(577, 355);
            this.Param5_label.Name = "Param5_label";
            this.Param5_label.Size = new System.Drawing.Size(51, 21);
            this.Param5_label.TabIndex = 100;
            this.Param5_label.Text = "参数5";
            this.Param5_label.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.Location = new System.Drawing.Point(106, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 21);
            this.label3.TabIndex = 104;
            this.label3.Text = "表盘ID";
            // 
            // UserID_textBox
            // 
            this.UserID_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.UserID_textBox.Location = new System.Drawing.Point(171, 30);
            this.UserID_textBox.MaxLength = 8;
            this.UserID_textBox.Name = "UserID_textBox";
            this.UserID_textBox.Size = new System.Drawing.Size(108, 29);
            this.UserID_textBox.TabIndex = 105;
            this.UserID_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHex_PressKey);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.Location = new System.Drawing.Point(282, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 106;
            this.label4.Text = "屏幕类型";
            // 
            // ID_textBox
            // 
            this.ID_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ID_textBox.Location = new System.Drawing.Point(356, 30);
            this.ID_textBox.MaxLength = 4;
            this.ID_textBox.Name = "ID_textBox";
            this.ID_textBox.Size = new System.Drawing.Size(80, 29);
            this.ID_textBox.TabIndex = 107;
            this.ID_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHex_PressKey);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.Location = new System.Drawing.Point(734, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 21);
            this.label5.TabIndex = 108;
            this.label5.Text = "分辨率";
            // 
            // Width_textBox
            // 
            this.Width_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Width_textBox.Location = new System.Drawing.Point(804, 26);
            this.Width_textBox.MaxLength = 3;
            this.Width_textBox.Name = "Width_textBox";
            this.Width_textBox.Size = new System.Drawing.Size(39, 29);
            this.Width_textBox.TabIndex = 109;
            this.Width_textBox.Text = "999";
            this.Width_textBox.Validated += new System.EventHandler(this.DipTextBox_Visited);
            this.Width_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label6.Location = new System.Drawing.Point(855, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 21);
            this.label6.TabIndex = 110;
            this.label6.Text = "X";
            // 
            // Height_textBox
            // 
            this.Height_textBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Height_textBox.Location = new System.Drawing.Point(887, 26);
            this.Height_textBox.MaxLength = 3;
            this.Height_textBox.Name = "Height_textBox";
            this.Height_textBox.Size = new System.Drawing.Size(39, 29);
            this.Height_textBox.TabIndex = 111;
            this.Height_textBox.Text = "999";
            this.Height_textBox.Validated += new System.EventHandler(this.DipTextBox_Visited);
            this.Height_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_PressKey);
            // 
            // TryRle_checkBox
            // 
            this.TryRle_checkBox.AutoSize = true;
            this.TryRle_checkBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.TryRle_checkBox.Location = new System.Drawing.Point(1122, 576);
            this.TryRle_checkBox.Name = "TryRle_checkBox";
            this.TryRle_checkBox.Size = new System.Drawing.Size(109, 25);
            this.TryRle_checkBox.TabIndex = 114;
            this.TryRle_checkBox.Text = "尝试调色板";
            this.TryRle_checkBox.UseVisualStyleBackColor = true;
            this.TryRle_checkBox.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // filter_checkBox
            // 
            this.filter_checkBox.AutoSize = true;
            this.filter_checkBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.filter_checkBox.Location = new System.Drawing.Point(724, 576);
            this.filter_checkBox.Name = "filter_checkBox";
            this.filter_checkBox.Size = new System.Drawing.Size(93, 25);
            this.filter_checkBox.TabIndex = 115;
            this.filter_checkBox.Text = "模糊条纹";
            this.filter_checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.filter_checkBox.UseVisualStyleBackColor = true;
            this.filter_checkBox.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // rotmode_checkBox
            // 
            this.rotmode_checkBox.AutoSize = true;
            this.rotmode_checkBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.rotmode_checkBox.Location = new System.Drawing.Point(823, 576);
            this.rotmode_checkBox.Name = "rotmode_checkBox";
            this.rotmode_checkBox.Size = new System.Drawing.Size(93, 25);
            this.rotmode_checkBox.TabIndex = 116;
            this.rotmode_checkBox.Text = "旋转压缩";
            this.rotmode_checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rotmode_checkBox.UseVisualStyleBackColor = true;
            this.rotmode_checkBox.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // userButton2
            // 
            this.userButton2.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.userButton2.BorderColor = System.Drawing.Color.Black;
            this.userButton2.CustomColor = System.Drawing.Color.Empty;
            this.userButton2.DownColor = System.Drawing.Color.Empty;
            this.userButton2.FlatAppearance.BorderSize = 0;
            this.userButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton2.isIcon = false;
            this.userButton2.Location = new System.Drawing.Point(953, 24);
            this.userButton2.Name = "userButton2";
            this.userButton2.Size = new System.Drawing.Size(98, 31);
            this.userButton2.TabIndex = 103;
            this.userButton2.Text = "自定义数据";
            this.userButton2.Thickness = 1;
            this.userButton2.UseVisualStyleBackColor = true;
            this.userButton2.Click += new System.EventHandler(this.userButton2_Click);
            // 
            // userButton1
            // 
            this.userButton1.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.userButton1.BorderColor = System.Drawing.Color.Black;
            this.userButton1.CustomColor = System.Drawing.Color.Empty;
            this.userButton1.DownColor = System.Drawing.Color.Empty;
            this.userButton1.FlatAppearance.BorderSize = 0;
            this.userButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton1.isIcon = false;
            this.userButton1.Location = new System.Drawing.Point(493, 469);
            this.userButton1.Name = "userButton1";
            this.userButton1.Size = new System.Drawing.Size(98, 34);
            this.userButton1.TabIndex = 102;
            this.userButton1.Text = "显示预览图";
            this.userButton1.Thickness = 1;
            this.userButton1.UseVisualStyleBackColor = true;
            this.userButton1.Click += new System.EventHandler(this.ShowPircute_ButtonClick);
            // 
            // SetXCentre_button
            // 
            this.SetXCentre_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.SetXCentre_button.BorderColor = System.Drawing.Color.Black;
            this.SetXCentre_button.CustomColor = System.Drawing.Color.Empty;
            this.SetXCentre_button.DownColor = System.Drawing.Color.Empty;
            this.SetXCentre_button.FlatAppearance.BorderSize = 0;
            this.SetXCentre_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SetXCentre_button.isIcon = false;
            this.SetXCentre_button.Location = new System.Drawing.Point(602, 419);
            this.SetXCentre_button.Name = "SetXCentre_button";
            this.SetXCentre_button.Size = new System.Drawing.Size(98, 34);
            this.SetXCentre_button.TabIndex = 95;
            this.SetXCentre_button.Text = "水平居中";
            this.SetXCentre_button.Thickness = 1;
            this.SetXCentre_button.UseVisualStyleBackColor = true;
            this.SetXCentre_button.Click += new System.EventHandler(this.SetCentre_ButtonClick);
            // 
            // SetCentre_button
            // 
            this.SetCentre_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.SetCentre_button.BorderColor = System.Drawing.Color.Black;
            this.SetCentre_button.CustomColor = System.Drawing.Color.Empty;
            this.SetCentre_button.DownColor = System.Drawing.Color.Empty;
            this.SetCentre_button.FlatAppearance.BorderSize = 0;
            this.SetCentre_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SetCentre_button.isIcon = false;
            this.SetCentre_button.Location = new System.Drawing.Point(455, 419);
            this.SetCentre_button.Name = "SetCentre_button";
            this.SetCentre_button.Size = new System.Drawing.Size(98, 34);
            this.SetCentre_button.TabIndex = 94;
            this.SetCentre_button.Text = "中心居中";
            this.SetCentre_button.Thickness = 1;
            this.SetCentre_button.UseVisualStyleBackColor = true;
            this.SetCentre_button.Click += new System.EventHandler(this.SetCentre_ButtonClick);
            // 
            // AddControl_button
            // 
            this.AddControl_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.AddControl_button.BorderColor = System.Drawing.Color.Black;
            this.AddControl_button.CustomColor = System.Drawing.Color.Empty;
            this.AddControl_button.DownColor = System.Drawing.Color.Empty;
            this.AddControl_button.FlatAppearance.BorderSize = 0;
            this.AddControl_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddControl_button.isIcon = false;
            this.AddControl_button.Location = new System.Drawing.Point(12, 516);
            this.AddControl_button.Name = "AddControl_button";
            this.AddControl_button.Size = new System.Drawing.Size(98, 34);
            this.AddControl_button.TabIndex = 90;
            this.AddControl_button.Text = "添加控件";
            this.AddControl_button.Thickness = 1;
            this.AddControl_button.UseVisualStyleBackColor = true;
            this.AddControl_button.Click += new System.EventHandler(this.AddControl_ButtonClick);
            // 
            // PutEnd_button
            // 
            this.PutEnd_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.PutEnd_button.BorderColor = System.Drawing.Color.Black;
            this.PutEnd_button.CustomColor = System.Drawing.Color.Empty;
            this.PutEnd_button.DownColor = System.Drawing.Color.Empty;
            this.PutEnd_button.FlatAppearance.BorderSize = 0;
            this.PutEnd_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PutEnd_button.isIcon = false;
            this.PutEnd_button.Location = new System.Drawing.Point(372, 469);
            this.PutEnd_button.Name = "PutEnd_button";
            this.PutEnd_button.Size = new System.Drawing.Size(98, 34);
            this.PutEnd_button.TabIndex = 80;
            this.PutEnd_button.Text = "移动到尾部";
            this.PutEnd_button.Thickness = 1;
            this.PutEnd_button.UseVisualStyleBackColor = true;
            this.PutEnd_button.Click += new System.EventHandler(this.FilePut_ButtonClick);
            // 
            // PutStart_button
            // 
            this.PutStart_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.PutStart_button.BorderColor = System.Drawing.Color.Black;
            this.PutStart_button.CustomColor = System.Drawing.Color.Empty;
            this.PutStart_button.DownColor = System.Drawing.Color.Empty;
            this.PutStart_button.FlatAppearance.BorderSize = 0;
            this.PutStart_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PutStart_button.isIcon = false;
            this.PutStart_button.Location = new System.Drawing.Point(252, 469);
            this.PutStart_button.Name = "PutStart_button";
            this.PutStart_button.Size = new System.Drawing.Size(98, 34);
            this.PutStart_button.TabIndex = 79;
            this.PutStart_button.Text = "移动到头部";
            this.PutStart_button.Thickness = 1;
            this.PutStart_button.UseVisualStyleBackColor = true;
            this.PutStart_button.Click += new System.EventHandler(this.FilePut_ButtonClick);
            // 
            // PutDown_button
            // 
            this.PutDown_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.PutDown_button.BorderColor = System.Drawing.Color.Black;
            this.PutDown_button.CustomColor = System.Drawing.Color.Empty;
            this.PutDown_button.DownColor = System.Drawing.Color.Empty;
            this.PutDown_button.FlatAppearance.BorderSize = 0;
            this.PutDown_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PutDown_button.isIcon = false;
            this.PutDown_button.Location = new System.Drawing.Point(132, 469);
            this.PutDown_button.Name = "PutDown_button";
            this.PutDown_button.Size = new System.Drawing.Size(98, 34);
            this.PutDown_button.TabIndex = 78;
            this.PutDown_button.Text = "下移";
            this.PutDown_button.Thickness = 1;
            this.PutDown_button.UseVisualStyleBackColor = true;
            this.PutDown_button.Click += new System.EventHandler(this.FilePut_ButtonClick);
            // 
            // PutUp_button
            // 
            this.PutUp_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.PutUp_button.BorderColor = System.Drawing.Color.Black;
            this.PutUp_button.CustomColor = System.Drawing.Color.Empty;
            this.PutUp_button.DownColor = System.Drawing.Color.Empty;
            this.PutUp_button.FlatAppearance.BorderSize = 0;
            this.PutUp_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PutUp_button.isIcon = false;
            this.PutUp_button.Location = new System.Drawing.Point(12, 469);
            this.PutUp_button.Name = "PutUp_button";
            this.PutUp_button.Size = new System.Drawing.Size(98, 34);
            this.PutUp_button.TabIndex = 77;
            this.PutUp_button.Text = "上移";
            this.PutUp_button.Thickness = 1;
            this.PutUp_button.UseVisualStyleBackColor = true;
            this.PutUp_button.Click += new System.EventHandler(this.FilePut_ButtonClick);
            // 
            // Output_button
            // 
            this.Output_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.Output_button.BorderColor = System.Drawing.Color.Black;
            this.Output_button.CustomColor = System.Drawing.Color.Empty;
            this.Output_button.DownColor = System.Drawing.Color.Empty;
            this.Output_button.FlatAppearance.BorderSize = 0;
            this.Output_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Output_button.isIcon = false;
            this.Output_button.Location = new System.Drawing.Point(12, 569);
            this.Output_button.Name = "Output_button";
            this.Output_button.Size = new System.Drawing.Size(98, 34);
            this.Output_button.TabIndex = 58;
            this.Output_button.Text = "保存路径";
            this.Output_button.Thickness = 1;
            this.Output_button.UseVisualStyleBackColor = true;
            this.Output_button.Click += new System.EventHandler(this.SaveFile_ButtonClick);
            // 
            // Delete_button
            // 
            this.Delete_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.Delete_button.BorderColor = System.Drawing.Color.Black;
            this.Delete_button.CustomColor = System.Drawing.Color.Empty;
            this.Delete_button.DownColor = System.Drawing.Color.Empty;
            this.Delete_button.FlatAppearance.BorderSize = 0;
            this.Delete_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Delete_button.isIcon = false;
            this.Delete_button.Location = new System.Drawing.Point(372, 516);
            this.Delete_button.Name = "Delete_button";
            this.Delete_button.Size = new System.Drawing.Size(98, 34);
            this.Delete_button.TabIndex = 57;
            this.Delete_button.Text = "删除";
            this.Delete_button.Thickness = 1;
            this.Delete_button.UseVisualStyleBackColor = true;
            this.Delete_button.Click += new System.EventHandler(this.DeleteFile_ButtonClick);
            // 
            // Start_button
            // 
            this.Start_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.Start_button.BorderColor = System.Drawing.Color.Black;
            this.Start_button.CustomColor = System.Drawing.Color.Empty;
            this.Start_button.DownColor = System.Drawing.Color.Empty;
            this.Start_button.FlatAppearance.BorderSize = 0;
            this.Start_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Start_button.isIcon = false;
            this.Start_button.Location = new System.Drawing.Point(252, 516);
            this.Start_button.Name = "Start_button";
            this.Start_button.Size = new System.Drawing.Size(98, 34);
            this.Start_button.TabIndex = 56;
            this.Start_button.Text = "生成";
            this.Start_button.Thickness = 1;
            this.Start_button.UseVisualStyleBackColor = true;
            this.Start_button.Click += new System.EventHandler(this.CreatedFile_ButtonClick);
            // 
            // OpenFile_button
            // 
            this.OpenFile_button.ArcStyle = WatchDialTool.UserControls.ArcStyle.Rounded_Corner;
            this.OpenFile_button.BorderColor = System.Drawing.Color.Black;
            this.OpenFile_button.CustomColor = System.Drawing.Color.Empty;
            this.OpenFile_button.DownColor = System.Drawing.Color.Empty;
            this.OpenFile_button.FlatAppearance.BorderSize = 0;
            this.OpenFile_button.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OpenFile_button.isIcon = false;
            this.OpenFile_button.Location = new System.Drawing.Point(132, 516);
            this.OpenFile_button.Name = "OpenFile_button";
            this.OpenFile_button.Size = new System.Drawing.Size(98, 34);
            this.OpenFile_button.TabIndex = 55;
            this.OpenFile_button.Text = "添加图片";
            this.OpenFile_button.Thickness = 1;
            this.OpenFile_button.UseVisualStyleBackColor = true;
            this.OpenFile_button.Click += new System.EventHandler(this.OpenFile_ButtonClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1262, 629);
            this.Controls.Add(this.rotmode_checkBox);
            this.Controls.Add(this.filter_checkBox);
            this.Controls.Add(this.TryRle_checkBox);
            this.Controls.Add(this.Height_textBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Width_textBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ID_textBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.UserID_textBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.userButton2);
            this.Controls.Add(this.userButton1);
            this.Controls.Add(this.Param5_label);
            this.Controls.Add(this.Param4_label);
            this.Controls.Add(this.OriginalMode_checkBox);
            this.Controls.Add(this.SetXCentre_button);
            this.Controls.Add(this.SetCentre_button);
            this.Controls.Add(this.Param3_label);
            this.Controls.Add(this.AddControl_button);
            this.Controls.Add(this.Focus_label);
            this.Controls.Add(this.FileName_label);
            this.Controls.Add(this.Mode_comboBox);
            this.Controls.Add(this.Mode_lebal);
            this.Controls.Add(this.PutEnd_button);
            this.Controls.Add(this.PutStart_button);
            this.Controls.Add(this.PutDown_button);
            this.Controls.Add(this.PutUp_button);
            this.Controls.Add(this.Param2_label);
            this.Controls.Add(this.Param1_label);
            this.Controls.Add(this.LocationY_textBox);
            this.Controls.Add(this.LocationX_textBox);
            this.Controls.Add(this.LocationY_label);
            this.Controls.Add(this.LocationX_label);
            this.Controls.Add(this.Keep_textBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Num_textBox);
            this.Controls.Add(this.Num_label);
            this.Controls.Add(this.Type2_comboBox);
            this.Controls.Add(this.Type2_label);
            this.Controls.Add(this.Type1_comboBox);
            this.Controls.Add(this.Type_label);
            this.Controls.Add(this.Show_pictureBox);
            this.Controls.Add(this.OutPath_textBox);
            this.Controls.Add(this.Output_button);
            this.Controls.Add(this.Delete_button);
            this.Controls.Add(this.Start_button);
            this.Controls.Add(this.OpenFile_button);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Param5_textBox);
            this.Controls.Add(this.Param4_textBox);
            this.Controls.Add(this.Param3_textBox);
            this.Controls.Add(this.Param2_textBox);
            this.Controls.Add(this.Param2_comboBox);
            this.Controls.Add(this.Param1_textBox);
            this.Controls.Add(this.Param1_comboBox);
            this.MaximumSize = new System.Drawing.Size(1278, 668);
            this.MinimumSize = new System.Drawing.Size(1278, 668);
            this.Name = "Form1";
            this.Text = "表盘工具";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Move += new System.EventHandler(this.Form_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Show_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripStatusLabel FilePath_label;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListView listView1;
        private WatchDialTool.UserControls.UserButton OpenFile_button;
        private WatchDialTool.UserControls.UserButton Start_button;
        private WatchDialTool.UserControls.UserButton Delete_button;
        private WatchDialTool.UserControls.UserButton Output_button;
        private System.Windows.Forms.TextBox OutPath_textBox;
        private System.Windows.Forms.PictureBox Show_pictureBox;
        private System.Windows.Forms.ComboBox Type1_comboBox;
        private System.Windows.Forms.Label Type_label;
        private System.Windows.Forms.ComboBox Type2_comboBox;
        private System.Windows.Forms.Label Type2_label;
        private System.Windows.Forms.Label Num_label;
        private System.Windows.Forms.TextBox Num_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Keep_textBox;
        private System.Windows.Forms.Label LocationX_label;
        private System.Windows.Forms.Label LocationY_label;
        private System.Windows.Forms.TextBox LocationX_textBox;
        private System.Windows.Forms.TextBox LocationY_textBox;
        private System.Windows.Forms.Label Param1_label;
        private System.Windows.Forms.TextBox Param1_textBox;
        private WatchDialTool.UserControls.UserButton PutUp_button;
        private WatchDialTool.UserControls.UserButton PutDown_button;
        private WatchDialTool.UserControls.UserButton PutStart_button;
        private WatchDialTool.UserControls.UserButton PutEnd_button;
        private System.Windows.Forms.Label Mode_lebal;
        private System.Windows.Forms.ComboBox Mode_comboBox;
        private System.Windows.Forms.Label FileName_label;
        private System.Windows.Forms.Label Focus_label;
        private WatchDialTool.UserControls.UserButton AddControl_button;
        private System.Windows.Forms.ComboBox Param1_comboBox;
        private System.Windows.Forms.Label Param2_label;
        private System.Windows.Forms.TextBox Param2_textBox;
        private System.Windows.Forms.TextBox Param3_textBox;
        private System.Windows.Forms.Label Param3_label;
        private WatchDialTool.UserControls.UserButton SetCentre_button;
        private WatchDialTool.UserControls.UserButton SetXCentre_button;
        private System.Windows.Forms.ToolStripButton New_toolStripButton;
        private System.Windows.Forms.ToolStripButton Save_toolStripButton;
        private System.Windows.Forms.ToolStripButton SaveAs_toolStripButton;
        private System.Windows.Forms.ToolStripButton Load_toolStripButton;
        private System.Windows.Forms.ToolStripButton ReLoad_toolStripButton;
        private System.Windows.Forms.CheckBox OriginalMode_checkBox;
        private System.Windows.Forms.ComboBox Param2_comboBox;
        private System.Windows.Forms.TextBox Param4_textBox;
        private System.Windows.Forms.Label Param4_label;
        private System.Windows.Forms.TextBox Param5_textBox;
        private System.Windows.Forms.Label Param5_label;
        private WatchDialTool.UserControls.UserButton userButton1;
        private WatchDialTool.UserControls.UserButton userButton2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox UserID_textBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ID_textBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Width_textBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Height_textBox;
        private System.Windows.Forms.CheckBox TryRle_checkBox;
        private System.Windows.Forms.CheckBox filter_checkBox;
        private System.Windows.Forms.CheckBox rotmode_checkBox;
    }
}
