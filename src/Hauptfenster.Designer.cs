namespace Makro
{
    partial class Hauptfenster
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.anzeige1 = new Makro.Anzeige();
            this.SuspendLayout();
            // 
            // anzeige1
            // 
            this.anzeige1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anzeige1.Location = new System.Drawing.Point(0, 0);
            this.anzeige1.Name = "anzeige1";
            this.anzeige1.Size = new System.Drawing.Size(476, 179);
            this.anzeige1.TabIndex = 0;
            // 
            // Hauptfenster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 179);
            this.Controls.Add(this.anzeige1);
            this.Name = "Hauptfenster";
            this.Text = "Makro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hauptfenster_FormClosing);
            this.Load += new System.EventHandler(this.Hauptfenster_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Makro.Anzeige anzeige1;
    }
}
