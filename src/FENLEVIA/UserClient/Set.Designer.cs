namespace FENLEVIA.UserClient
{
    partial class Set
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkDraw = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.rdoFront = new System.Windows.Forms.RadioButton();
            this.rdoBack = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.numTimer = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numLast = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLast)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDraw
            // 
            this.chkDraw.AutoSize = true;
            this.chkDraw.Location = new System.Drawing.Point(24, 20);
            this.chkDraw.Name = "chkDraw";
            this.chkDraw.Size = new System.Drawing.Size(108, 16);
            this.chkDraw.TabIndex = 0;
            this.chkDraw.Text = "自动提取验证码";
            this.chkDraw.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "关键字:";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(75, 47);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(90, 21);
            this.txtKeyword.TabIndex = 2;
            // 
            // rdoFront
            // 
            this.rdoFront.AutoSize = true;
            this.rdoFront.Location = new System.Drawing.Point(175, 49);
            this.rdoFront.Name = "rdoFront";
            this.rdoFront.Size = new System.Drawing.Size(35, 16);
            this.rdoFront.TabIndex = 3;
            this.rdoFront.Text = "前";
            this.rdoFront.UseVisualStyleBackColor = true;
            // 
            // rdoBack
            // 
            this.rdoBack.AutoSize = true;
            this.rdoBack.Location = new System.Drawing.Point(215, 49);
            this.rdoBack.Name = "rdoBack";
            this.rdoBack.Size = new System.Drawing.Size(35, 16);
            this.rdoBack.TabIndex = 4;
            this.rdoBack.Text = "后";
            this.rdoBack.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "获取短信间隔(秒):";
            // 
            // numTimer
            // 
            this.numTimer.Location = new System.Drawing.Point(135, 80);
            this.numTimer.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimer.Name = "numTimer";
            this.numTimer.Size = new System.Drawing.Size(70, 21);
            this.numTimer.TabIndex = 6;
            this.numTimer.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "放弃获取时间(秒):";
            // 
            // numLast
            // 
            this.numLast.Location = new System.Drawing.Point(135, 110);
            this.numLast.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLast.Name = "numLast";
            this.numLast.Size = new System.Drawing.Size(70, 21);
            this.numLast.TabIndex = 8;
            this.numLast.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(175, 145);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 185);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.numLast);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numTimer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdoBack);
            this.Controls.Add(this.rdoFront);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkDraw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Set";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Set_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLast)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkDraw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.RadioButton rdoFront;
        private System.Windows.Forms.RadioButton rdoBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numTimer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numLast;
        private System.Windows.Forms.Button btnSave;
    }
}
