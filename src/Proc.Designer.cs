namespace BelraRel
{
    partial class Proc
    {
        /// <summary> 
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.FluentTheme fluentTheme1;
        private Telerik.WinControls.Themes.FluentDarkTheme fluentDarkTheme1;
        private System.Windows.Forms.PictureBox PictureBoxLogo;
        private Telerik.WinControls.UI.RadTextBox TextBoxAboutText;
        private Telerik.WinControls.UI.RadButton ButtonCheckUpdates; private Telerik.WinControls.UI.RadCheckBox CheckBoxCheckUpdates;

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

        #region Form Tasarımcı üretimi kodu

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Proc));
            this.fluentTheme1 = new Telerik.WinControls.Themes.FluentTheme();
            this.fluentDarkTheme1 = new Telerik.WinControls.Themes.FluentDarkTheme();
            this.PictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.TextBoxAboutText = new Telerik.WinControls.UI.RadTextBox();
            this.ButtonCheckUpdates = new Telerik.WinControls.UI.RadButton();
            this.CheckBoxCheckUpdates = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxAboutText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonCheckUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckBoxCheckUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxLogo
            // 
            this.PictureBoxLogo.Image = (System.Drawing.Image)resources.GetObject("PictureBoxLogo.Image");
            this.PictureBoxLogo.Location = new System.Drawing.Point(12, 12);
            this.PictureBoxLogo.Name = "PictureBoxLogo";
            this.PictureBoxLogo.Size = new System.Drawing.Size(307, 240);
            this.PictureBoxLogo.TabIndex = 0;
            this.PictureBoxLogo.TabStop = false;
            // 
            // TextBoxAboutText
            // 
            this.TextBoxAboutText.Location = new System.Drawing.Point(12, 258);
            this.TextBoxAboutText.Multiline = true;
            this.TextBoxAboutText.Name = "TextBoxAboutText";
            this.TextBoxAboutText.ReadOnly = true;
            this.TextBoxAboutText.RootElement.StretchVertically = true;
            this.TextBoxAboutText.Size = new System.Drawing.Size(305, 50);
            this.TextBoxAboutText.TabIndex = 1;
            this.TextBoxAboutText.TabStop = false;
            this.TextBoxAboutText.Text = "Bu yazılım Velsalio Teknik Hizmetler Tic. Ltd. Şti. tarafından Topcon ve Sokkia GPS" +
    "\'lerine ait statik ham dataları RINEX formatına dönüştürmektedir. Tüm hakları sa" +
    "klıdır.";
            this.TextBoxAboutText.ThemeName = "Fluent";
            // 
            // ButtonCheckUpdates
            // 
            this.ButtonCheckUpdates.Location = new System.Drawing.Point(96, 338);
            this.ButtonCheckUpdates.Name = "ButtonCheckUpdates";
            this.ButtonCheckUpdates.Size = new System.Drawing.Size(140, 35);
            this.ButtonCheckUpdates.TabIndex = 2;
            this.ButtonCheckUpdates.Text = "Güncellemeleri Denetle";
            this.ButtonCheckUpdates.ThemeName = "Fluent";
            this.ButtonCheckUpdates.Click += new System.EventHandler(this.ButtonCheckUpdates_Click);
            // 
            // CheckBoxCheckUpdates
            // 
            this.CheckBoxCheckUpdates.Location = new System.Drawing.Point(63, 314);
            this.CheckBoxCheckUpdates.Name = "CheckBoxCheckUpdates";
            this.CheckBoxCheckUpdates.Size = new System.Drawing.Size(196, 18);
            this.CheckBoxCheckUpdates.TabIndex = 3;
            this.CheckBoxCheckUpdates.Text = "Başlangıçta güncellemeleri denetle";
            this.CheckBoxCheckUpdates.ThemeName = "Fluent";
            this.CheckBoxCheckUpdates.ToggleStateChanged += this.CheckBoxCheckUpdates_ToggleStateChanged;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 381);
            this.Controls.Add(this.ButtonCheckUpdates);
            this.Controls.Add(this.CheckBoxCheckUpdates);
            this.Controls.Add(this.TextBoxAboutText);
            this.Controls.Add(this.PictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hakkında - Velsalio Rinex Dönüştürücü";
            this.ThemeName = "Fluent";
            this.Load += this.FrmAbout_Load;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxAboutText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonCheckUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckBoxCheckUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
