/*
 * An about dialog that shows a resource image above a read-only multiline text box. It appears in
 * a fixed, centred, themed window with no icon and no taskbar entry.
 */
using Telerik.WinControls.Themes;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;

namespace BelraRel
{
    class Reponse : RadForm
    {

        private FluentTheme fluentTheme;
        private FluentDarkTheme fluentDarkTheme;
        private PictureBox pictureBox1;
        private RadTextBox radTextBox1;
        private global::System.ComponentModel.IContainer components;
        /// <summary>
        /// A single shared instance is created when the class is first used and reused on each
        /// display; once it is closed and disposed, it must be replaced through SetInstance before
        /// it can be shown again.
        /// </summary>
        private static Reponse instance = new Reponse();

        public static Reponse GetInstance() => instance;

        public static void SetInstance(Reponse value) => instance = value;

        public Reponse()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are configured between BeginInit and EndInit, and layout stays suspended until
        /// all of them have been added.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Reponse));
            this.fluentTheme = new Telerik.WinControls.Themes.FluentTheme();
            this.fluentDarkTheme = new Telerik.WinControls.Themes.FluentDarkTheme();
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // pictureBox1
            this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new global::System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(307, 240);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // radTextBox1
            this.radTextBox1.Location = new global::System.Drawing.Point(12, 258);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.RootElement.StretchVertically = true;
            this.radTextBox1.Size = new global::System.Drawing.Size(305, 50);
            this.radTextBox1.TabIndex = 1;
            this.radTextBox1.TabStop = false;
            this.radTextBox1.Text = "Bu yazılım Örnek Mühendislik A.Ş. tarafından Topcon ve Sokkia GPS" +
                "\'lerine ait statik ham dataları RINEX formatına dönüştürmektedir. Tüm hakları s" +
                "aklıdır.";
            // RadAboutBox1
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(329, 320);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadAboutBox1";
            this.Padding = new global::System.Windows.Forms.Padding(9);
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hakkında - Velsalio Rinex Dönüştürücü v1.0";
            this.ThemeName = "Fluent";
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
