using Telerik.WinControls.Themes;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;

namespace BelraRel
{
    class Reponse : RadForm
    {

        private FluentTheme _Proxy;
        private FluentDarkTheme ıdentifier;
        private PictureBox m_Watcher;
        private RadTextBox _Issuer;
        private global::System.ComponentModel.IContainer m_Account;
        /// <summary>
        /// A single shared instance is created when the class is first used and reused on each
        /// display; once it is closed and disposed, it must be replaced through NewCandidate before
        /// it can be shown again.
        /// </summary>
        private static Reponse _Mock = new Reponse();

        public static Reponse RemoveCandidate() => _Mock;

        public static void NewCandidate(Reponse ident) => _Mock = ident;

        public Reponse()
        {
            AwakeCandidate();
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool allowreference)
        {
            if (allowreference && m_Account != null)
            {
                m_Account.Dispose();
            }
            base.Dispose(allowreference);
        }

        /// <summary>
        /// Designer-style setup; the BeginInit/EndInit and SuspendLayout/ResumeLayout pairs must
        /// stay balanced so properties apply as one batch.
        /// </summary>
        private void AwakeCandidate()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Reponse));
            // Creating the theme objects registers them, so ThemeName "Fluent" below can resolve.
            this._Proxy = new Telerik.WinControls.Themes.FluentTheme();
            this.ıdentifier = new Telerik.WinControls.Themes.FluentDarkTheme();
            this.m_Watcher = new global::System.Windows.Forms.PictureBox();
            this._Issuer = new Telerik.WinControls.UI.RadTextBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_Watcher)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._Issuer)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // pictureBox1
            this.m_Watcher.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.m_Watcher.Location = new global::System.Drawing.Point(12, 12);
            this.m_Watcher.Name = "pictureBox1";
            this.m_Watcher.Size = new global::System.Drawing.Size(307, 240);
            this.m_Watcher.TabIndex = 0;
            this.m_Watcher.TabStop = false;
            // radTextBox1
            this._Issuer.Location = new global::System.Drawing.Point(12, 258);
            this._Issuer.Multiline = true;
            this._Issuer.Name = "radTextBox1";
            this._Issuer.ReadOnly = true;
            // Lets the multiline text box fill its height instead of sizing to a single line.
            this._Issuer.RootElement.StretchVertically = true;
            this._Issuer.Size = new global::System.Drawing.Size(305, 50);
            this._Issuer.TabIndex = 1;
            this._Issuer.TabStop = false;
            this._Issuer.Text = "Bu yazılım Örnek Mühendislik A.Ş. tarafından Topcon ve Sokkia GPS" +
                "\'lerine ait statik ham dataları RINEX formatına dönüştürmektedir. Tüm hakları s" +
                "aklıdır.";
            // RadAboutBox1
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(329, 320);
            this.Controls.Add(this._Issuer);
            this.Controls.Add(this.m_Watcher);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadAboutBox1";
            this.Padding = new global::System.Windows.Forms.Padding(9);
            // Clips the form to the theme's shape.
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hakkında - Velsalio Rinex Dönüştürücü v1.0";
            this.ThemeName = "Fluent";
            ((global::System.ComponentModel.ISupportInitialize)(this.m_Watcher)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._Issuer)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
