namespace WatchDialTool
{
    partial class Show_Form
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
            this.BoradSize_comboBox = new System.Windows.Forms.ComboBox();
            this.Show_pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Show_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // BoradSize_comboBox
            // 
            this.BoradSize_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BoradSize_comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.BoradSize_comboBox.FormattingEnabled = true;
            this.BoradSize_comboBox.Items.AddRange(new object[] {
            "240x296",
            "320x385",
            "466x466"});
            this.BoradSize_comboBox.Location = new System.Drawing.Point(12, 12);
            this.BoradSize_comboBox.Name = "BoradSize_comboBox";
            this.BoradSize_comboBox.Size = new System.Drawing.Size(124, 29);
            this.BoradSize_comboBox.TabIndex = 0;
            // 
            // Show_pictureBox
            // 
            this.Show_pictureBox.Location = new System.Drawing.Point(12, 50);
            this.Show_pictureBox.Name = "Show_pictureBox";
            this.Show_pictureBox.Size = new System.Drawing.Size(320, 385);
            this.Show_pictureBox.TabIndex = 1;
            this.Show_pictureBox.TabStop = false;
            // 
            // Show_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 447);
            this.Controls.Add(this.Show_pictureBox);
            this.Controls.Add(this.BoradSize_comboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Show_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "预览图";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Show_Form_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.Show_pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox BoradSize_comboBox;
        private System.Windows.Forms.PictureBox Show_pictureBox;
    }
}
