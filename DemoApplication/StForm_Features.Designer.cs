namespace DemoApplication {
    partial class StForm_Features
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Bileşen Tasarımcısı üretimi kod

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StForm_Features));
            this.CtlControlBoxHeight = new SemitransparentImaging.ControlSet();
            this.CtlCornerRadius = new SemitransparentImaging.ControlSet();
            this.CtlOpacity = new SemitransparentImaging.ControlSet();
            this.gBoxBgStyle = new System.Windows.Forms.GroupBox();
            this.cpBackgroundColor = new SemitransparentImaging.StColorPicker();
            this.lbBackgroundColor = new System.Windows.Forms.Label();
            this.cbBgGradientType = new System.Windows.Forms.ComboBox();
            this.lbBgGradientType = new System.Windows.Forms.Label();
            this.cbBgHatchPattern = new System.Windows.Forms.ComboBox();
            this.cpBgColor = new SemitransparentImaging.StColorPicker();
            this.lbBgHatchPattern = new System.Windows.Forms.Label();
            this.lbBgColor = new System.Windows.Forms.Label();
            this.rbBgGradient = new System.Windows.Forms.RadioButton();
            this.rbBgHatchStyle = new System.Windows.Forms.RadioButton();
            this.gBoxControlBoxStyle = new System.Windows.Forms.GroupBox();
            this.cpInactiveColor = new SemitransparentImaging.StColorPicker();
            this.lbInactiveColor = new System.Windows.Forms.Label();
            this.cpActiveColor = new SemitransparentImaging.StColorPicker();
            this.lbActiveColor = new System.Windows.Forms.Label();
            this.cbCtrlBGradientType = new System.Windows.Forms.ComboBox();
            this.lbCtrlBGradientType = new System.Windows.Forms.Label();
            this.cbCtrlBHatchPattern = new System.Windows.Forms.ComboBox();
            this.cpCtrlBoxColor = new SemitransparentImaging.StColorPicker();
            this.lbCtrlBHatchPattern = new System.Windows.Forms.Label();
            this.lbCtrlBoxColor = new System.Windows.Forms.Label();
            this.rbCtrlBGradient = new System.Windows.Forms.RadioButton();
            this.rbCtrlBHatchStyle = new System.Windows.Forms.RadioButton();
            this.TPanel.SuspendLayout();
            this.gBoxBgStyle.SuspendLayout();
            this.gBoxControlBoxStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // TPanel
            // 
            this.TPanel.Controls.Add(this.gBoxControlBoxStyle);
            this.TPanel.Controls.Add(this.gBoxBgStyle);
            this.TPanel.Controls.Add(this.CtlControlBoxHeight);
            this.TPanel.Controls.Add(this.CtlCornerRadius);
            this.TPanel.Controls.Add(this.CtlOpacity);
            this.TPanel.Size = new System.Drawing.Size(257, 496);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.BackImage = global::DemoApplication.Properties.Resources.Close;
            this.CloseButton.BaseColor = System.Drawing.Color.Transparent;
            this.CloseButton.ButtonColor = System.Drawing.Color.Maroon;
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CloseButton.Location = new System.Drawing.Point(44, 3);
            this.CloseButton.Size = new System.Drawing.Size(19, 19);
            // 
            // MaximizeButton
            // 
            this.MaximizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MaximizeButton.BackImage = global::DemoApplication.Properties.Resources.Maximize;
            this.MaximizeButton.BaseColor = System.Drawing.Color.Transparent;
            this.MaximizeButton.Location = new System.Drawing.Point(22, 3);
            this.MaximizeButton.Size = new System.Drawing.Size(19, 19);
            // 
            // MinimizeButton
            // 
            this.MinimizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MinimizeButton.BackImage = global::DemoApplication.Properties.Resources.Minimize;
            this.MinimizeButton.BaseColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.Location = new System.Drawing.Point(0, 3);
            this.MinimizeButton.Size = new System.Drawing.Size(19, 19);
            // 
            // HelpStButton
            // 
            this.HelpStButton.Location = new System.Drawing.Point(-22, 3);
            this.HelpStButton.Size = new System.Drawing.Size(19, 19);
            // 
            // CtlControlBoxHeight
            // 
            this.CtlControlBoxHeight.BackColor = System.Drawing.Color.Transparent;
            this.CtlControlBoxHeight.Location = new System.Drawing.Point(15, 104);
            this.CtlControlBoxHeight.Name = "CtlControlBoxHeight";
            this.CtlControlBoxHeight.Size = new System.Drawing.Size(236, 60);
            this.CtlControlBoxHeight.TabIndex = 2;
            this.CtlControlBoxHeight.Value = 0;
            // 
            // CtlCornerRadius
            // 
            this.CtlCornerRadius.BackColor = System.Drawing.Color.Transparent;
            this.CtlCornerRadius.Location = new System.Drawing.Point(15, 55);
            this.CtlCornerRadius.Name = "CtlCornerRadius";
            this.CtlCornerRadius.Size = new System.Drawing.Size(236, 60);
            this.CtlCornerRadius.TabIndex = 1;
            this.CtlCornerRadius.Value = 0;
            // 
            // CtlOpacity
            // 
            this.CtlOpacity.BackColor = System.Drawing.Color.Transparent;
            this.CtlOpacity.Location = new System.Drawing.Point(15, 5);
            this.CtlOpacity.Name = "CtlOpacity";
            this.CtlOpacity.Size = new System.Drawing.Size(236, 60);
            this.CtlOpacity.TabIndex = 0;
            this.CtlOpacity.Value = 0;
            // 
            // gBoxBgStyle
            // 
            this.gBoxBgStyle.Controls.Add(this.cpBackgroundColor);
            this.gBoxBgStyle.Controls.Add(this.lbBackgroundColor);
            this.gBoxBgStyle.Controls.Add(this.cbBgGradientType);
            this.gBoxBgStyle.Controls.Add(this.lbBgGradientType);
            this.gBoxBgStyle.Controls.Add(this.cbBgHatchPattern);
            this.gBoxBgStyle.Controls.Add(this.cpBgColor);
            this.gBoxBgStyle.Controls.Add(this.lbBgHatchPattern);
            this.gBoxBgStyle.Controls.Add(this.lbBgColor);
            this.gBoxBgStyle.Controls.Add(this.rbBgGradient);
            this.gBoxBgStyle.Controls.Add(this.rbBgHatchStyle);
            this.gBoxBgStyle.ForeColor = System.Drawing.Color.LightGray;
            this.gBoxBgStyle.Location = new System.Drawing.Point(11, 163);
            this.gBoxBgStyle.Name = "gBoxBgStyle";
            this.gBoxBgStyle.Size = new System.Drawing.Size(236, 140);
            this.gBoxBgStyle.TabIndex = 3;
            this.gBoxBgStyle.TabStop = false;
            this.gBoxBgStyle.Text = "Background Style";
            // 
            // cpBackgroundColor
            // 
            this.cpBackgroundColor.Location = new System.Drawing.Point(105, 50);
            this.cpBackgroundColor.Name = "cpBackgroundColor";
            this.cpBackgroundColor.Size = new System.Drawing.Size(121, 24);
            this.cpBackgroundColor.TabIndex = 11;
            // 
            // lbBackgroundColor
            // 
            this.lbBackgroundColor.AutoSize = true;
            this.lbBackgroundColor.Location = new System.Drawing.Point(8, 54);
            this.lbBackgroundColor.Name = "lbBackgroundColor";
            this.lbBackgroundColor.Size = new System.Drawing.Size(60, 16);
            this.lbBackgroundColor.TabIndex = 10;
            this.lbBackgroundColor.Text = "Bg Color";
            // 
            // cbBgGradientType
            // 
            this.cbBgGradientType.FormattingEnabled = true;
            this.cbBgGradientType.Location = new System.Drawing.Point(105, 110);
            this.cbBgGradientType.Name = "cbBgGradientType";
            this.cbBgGradientType.Size = new System.Drawing.Size(121, 24);
            this.cbBgGradientType.TabIndex = 9;
            this.cbBgGradientType.Visible = false;
            // 
            // lbBgGradientType
            // 
            this.lbBgGradientType.AutoSize = true;
            this.lbBgGradientType.Location = new System.Drawing.Point(8, 115);
            this.lbBgGradientType.Name = "lbBgGradientType";
            this.lbBgGradientType.Size = new System.Drawing.Size(91, 16);
            this.lbBgGradientType.TabIndex = 8;
            this.lbBgGradientType.Text = "GradientType";
            this.lbBgGradientType.Visible = false;
            // 
            // cbBgHatchPattern
            // 
            this.cbBgHatchPattern.FormattingEnabled = true;
            this.cbBgHatchPattern.Location = new System.Drawing.Point(105, 110);
            this.cbBgHatchPattern.Name = "cbBgHatchPattern";
            this.cbBgHatchPattern.Size = new System.Drawing.Size(121, 24);
            this.cbBgHatchPattern.TabIndex = 7;
            // 
            // cpBgColor
            // 
            this.cpBgColor.Location = new System.Drawing.Point(105, 80);
            this.cpBgColor.Name = "cpBgColor";
            this.cpBgColor.Size = new System.Drawing.Size(121, 24);
            this.cpBgColor.TabIndex = 6;
            // 
            // lbBgHatchPattern
            // 
            this.lbBgHatchPattern.AutoSize = true;
            this.lbBgHatchPattern.Location = new System.Drawing.Point(8, 115);
            this.lbBgHatchPattern.Name = "lbBgHatchPattern";
            this.lbBgHatchPattern.Size = new System.Drawing.Size(88, 16);
            this.lbBgHatchPattern.TabIndex = 5;
            this.lbBgHatchPattern.Text = "Hatch Pattern";
            // 
            // lbBgColor
            // 
            this.lbBgColor.AutoSize = true;
            this.lbBgColor.Location = new System.Drawing.Point(8, 84);
            this.lbBgColor.Name = "lbBgColor";
            this.lbBgColor.Size = new System.Drawing.Size(50, 16);
            this.lbBgColor.TabIndex = 4;
            this.lbBgColor.Text = "Color 2";
            // 
            // rbBgGradient
            // 
            this.rbBgGradient.AutoSize = true;
            this.rbBgGradient.Location = new System.Drawing.Point(116, 24);
            this.rbBgGradient.Name = "rbBgGradient";
            this.rbBgGradient.Size = new System.Drawing.Size(110, 20);
            this.rbBgGradient.TabIndex = 1;
            this.rbBgGradient.TabStop = true;
            this.rbBgGradient.Text = "Gradient Style";
            this.rbBgGradient.UseVisualStyleBackColor = true;
            // 
            // rbBgHatchStyle
            // 
            this.rbBgHatchStyle.AutoSize = true;
            this.rbBgHatchStyle.Checked = true;
            this.rbBgHatchStyle.Location = new System.Drawing.Point(8, 22);
            this.rbBgHatchStyle.Name = "rbBgHatchStyle";
            this.rbBgHatchStyle.Size = new System.Drawing.Size(94, 20);
            this.rbBgHatchStyle.TabIndex = 0;
            this.rbBgHatchStyle.TabStop = true;
            this.rbBgHatchStyle.Text = "Hatch Style";
            this.rbBgHatchStyle.UseVisualStyleBackColor = true;
            this.rbBgHatchStyle.CheckedChanged += new System.EventHandler(this.rbBg_CheckedChanged);
            // 
            // gBoxControlBoxStyle
            // 
            this.gBoxControlBoxStyle.Controls.Add(this.cpInactiveColor);
            this.gBoxControlBoxStyle.Controls.Add(this.lbInactiveColor);
            this.gBoxControlBoxStyle.Controls.Add(this.cpActiveColor);
            this.gBoxControlBoxStyle.Controls.Add(this.lbActiveColor);
            this.gBoxControlBoxStyle.Controls.Add(this.cbCtrlBGradientType);
            this.gBoxControlBoxStyle.Controls.Add(this.lbCtrlBGradientType);
            this.gBoxControlBoxStyle.Controls.Add(this.cbCtrlBHatchPattern);
            this.gBoxControlBoxStyle.Controls.Add(this.cpCtrlBoxColor);
            this.gBoxControlBoxStyle.Controls.Add(this.lbCtrlBHatchPattern);
            this.gBoxControlBoxStyle.Controls.Add(this.lbCtrlBoxColor);
            this.gBoxControlBoxStyle.Controls.Add(this.rbCtrlBGradient);
            this.gBoxControlBoxStyle.Controls.Add(this.rbCtrlBHatchStyle);
            this.gBoxControlBoxStyle.ForeColor = System.Drawing.Color.LightGray;
            this.gBoxControlBoxStyle.Location = new System.Drawing.Point(11, 312);
            this.gBoxControlBoxStyle.Name = "gBoxControlBoxStyle";
            this.gBoxControlBoxStyle.Size = new System.Drawing.Size(236, 172);
            this.gBoxControlBoxStyle.TabIndex = 4;
            this.gBoxControlBoxStyle.TabStop = false;
            this.gBoxControlBoxStyle.Text = "ControlBox Style";
            // 
            // cpInactiveColor
            // 
            this.cpInactiveColor.Location = new System.Drawing.Point(105, 80);
            this.cpInactiveColor.Name = "cpInactiveColor";
            this.cpInactiveColor.Size = new System.Drawing.Size(121, 24);
            this.cpInactiveColor.TabIndex = 13;
            // 
            // lbInactiveColor
            // 
            this.lbInactiveColor.AutoSize = true;
            this.lbInactiveColor.Location = new System.Drawing.Point(8, 83);
            this.lbInactiveColor.Name = "lbInactiveColor";
            this.lbInactiveColor.Size = new System.Drawing.Size(89, 16);
            this.lbInactiveColor.TabIndex = 12;
            this.lbInactiveColor.Text = "Inactive Color";
            // 
            // cpActiveColor
            // 
            this.cpActiveColor.Location = new System.Drawing.Point(105, 50);
            this.cpActiveColor.Name = "cpActiveColor";
            this.cpActiveColor.Size = new System.Drawing.Size(121, 24);
            this.cpActiveColor.TabIndex = 11;
            // 
            // lbActiveColor
            // 
            this.lbActiveColor.AutoSize = true;
            this.lbActiveColor.Location = new System.Drawing.Point(8, 53);
            this.lbActiveColor.Name = "lbActiveColor";
            this.lbActiveColor.Size = new System.Drawing.Size(80, 16);
            this.lbActiveColor.TabIndex = 10;
            this.lbActiveColor.Text = "Active Color";
            // 
            // cbCtrlBGradientType
            // 
            this.cbCtrlBGradientType.FormattingEnabled = true;
            this.cbCtrlBGradientType.Location = new System.Drawing.Point(105, 140);
            this.cbCtrlBGradientType.Name = "cbCtrlBGradientType";
            this.cbCtrlBGradientType.Size = new System.Drawing.Size(121, 24);
            this.cbCtrlBGradientType.TabIndex = 9;
            // 
            // lbCtrlBGradientType
            // 
            this.lbCtrlBGradientType.AutoSize = true;
            this.lbCtrlBGradientType.Location = new System.Drawing.Point(8, 145);
            this.lbCtrlBGradientType.Name = "lbCtrlBGradientType";
            this.lbCtrlBGradientType.Size = new System.Drawing.Size(91, 16);
            this.lbCtrlBGradientType.TabIndex = 8;
            this.lbCtrlBGradientType.Text = "GradientType";
            // 
            // cbCtrlBHatchPattern
            // 
            this.cbCtrlBHatchPattern.FormattingEnabled = true;
            this.cbCtrlBHatchPattern.Location = new System.Drawing.Point(105, 140);
            this.cbCtrlBHatchPattern.Name = "cbCtrlBHatchPattern";
            this.cbCtrlBHatchPattern.Size = new System.Drawing.Size(121, 24);
            this.cbCtrlBHatchPattern.TabIndex = 7;
            this.cbCtrlBHatchPattern.Visible = false;
            // 
            // cpCtrlBoxColor
            // 
            this.cpCtrlBoxColor.Location = new System.Drawing.Point(105, 110);
            this.cpCtrlBoxColor.Name = "cpCtrlBoxColor";
            this.cpCtrlBoxColor.Size = new System.Drawing.Size(121, 24);
            this.cpCtrlBoxColor.TabIndex = 6;
            // 
            // lbCtrlBHatchPattern
            // 
            this.lbCtrlBHatchPattern.AutoSize = true;
            this.lbCtrlBHatchPattern.Location = new System.Drawing.Point(8, 145);
            this.lbCtrlBHatchPattern.Name = "lbCtrlBHatchPattern";
            this.lbCtrlBHatchPattern.Size = new System.Drawing.Size(88, 16);
            this.lbCtrlBHatchPattern.TabIndex = 5;
            this.lbCtrlBHatchPattern.Text = "Hatch Pattern";
            this.lbCtrlBHatchPattern.Visible = false;
            // 
            // lbCtrlBoxColor
            // 
            this.lbCtrlBoxColor.AutoSize = true;
            this.lbCtrlBoxColor.Location = new System.Drawing.Point(8, 114);
            this.lbCtrlBoxColor.Name = "lbCtrlBoxColor";
            this.lbCtrlBoxColor.Size = new System.Drawing.Size(50, 16);
            this.lbCtrlBoxColor.TabIndex = 4;
            this.lbCtrlBoxColor.Text = "Color 2";
            // 
            // rbCtrlBGradient
            // 
            this.rbCtrlBGradient.AutoSize = true;
            this.rbCtrlBGradient.Checked = true;
            this.rbCtrlBGradient.Location = new System.Drawing.Point(116, 24);
            this.rbCtrlBGradient.Name = "rbCtrlBGradient";
            this.rbCtrlBGradient.Size = new System.Drawing.Size(110, 20);
            this.rbCtrlBGradient.TabIndex = 1;
            this.rbCtrlBGradient.TabStop = true;
            this.rbCtrlBGradient.Text = "Gradient Style";
            this.rbCtrlBGradient.UseVisualStyleBackColor = true;
            // 
            // rbCtrlBHatchStyle
            // 
            this.rbCtrlBHatchStyle.AutoSize = true;
            this.rbCtrlBHatchStyle.Location = new System.Drawing.Point(8, 22);
            this.rbCtrlBHatchStyle.Name = "rbCtrlBHatchStyle";
            this.rbCtrlBHatchStyle.Size = new System.Drawing.Size(94, 20);
            this.rbCtrlBHatchStyle.TabIndex = 0;
            this.rbCtrlBHatchStyle.Text = "Hatch Style";
            this.rbCtrlBHatchStyle.UseVisualStyleBackColor = true;
            this.rbCtrlBHatchStyle.CheckedChanged += new System.EventHandler(this.rbCtrlBHatchStyle_CheckedChanged);
            // 
            // StForm_Features
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 522);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StForm_Features";
            this.Opacity = 0.6;
            this.OverlayKey = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(62)))), ((int)(((byte)(63)))));
            this.StickyWindow = true;
            this.Text = "StForm Features";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(130)))), ((int)(((byte)(131)))));
            this.TPanel.ResumeLayout(false);
            this.gBoxBgStyle.ResumeLayout(false);
            this.gBoxBgStyle.PerformLayout();
            this.gBoxControlBoxStyle.ResumeLayout(false);
            this.gBoxControlBoxStyle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SemitransparentImaging.ControlSet CtlOpacity;
        private SemitransparentImaging.ControlSet CtlControlBoxHeight;
        private SemitransparentImaging.ControlSet CtlCornerRadius;
        private System.Windows.Forms.GroupBox gBoxBgStyle;
        private System.Windows.Forms.RadioButton rbBgHatchStyle;
        private System.Windows.Forms.RadioButton rbBgGradient;
        private System.Windows.Forms.ComboBox cbBgHatchPattern;
        private SemitransparentImaging.StColorPicker cpBgColor;
        private System.Windows.Forms.Label lbBgHatchPattern;
        private System.Windows.Forms.Label lbBgColor;
        private System.Windows.Forms.ComboBox cbBgGradientType;
        private System.Windows.Forms.Label lbBgGradientType;
        private SemitransparentImaging.StColorPicker cpBackgroundColor;
        private System.Windows.Forms.Label lbBackgroundColor;
        private System.Windows.Forms.GroupBox gBoxControlBoxStyle;
        private SemitransparentImaging.StColorPicker cpActiveColor;
        private System.Windows.Forms.Label lbActiveColor;
        private System.Windows.Forms.ComboBox cbCtrlBGradientType;
        private System.Windows.Forms.Label lbCtrlBGradientType;
        private System.Windows.Forms.ComboBox cbCtrlBHatchPattern;
        private SemitransparentImaging.StColorPicker cpCtrlBoxColor;
        private System.Windows.Forms.Label lbCtrlBHatchPattern;
        private System.Windows.Forms.Label lbCtrlBoxColor;
        private System.Windows.Forms.RadioButton rbCtrlBGradient;
        private System.Windows.Forms.RadioButton rbCtrlBHatchStyle;
        private SemitransparentImaging.StColorPicker cpInactiveColor;
        private System.Windows.Forms.Label lbInactiveColor;
  }
}
