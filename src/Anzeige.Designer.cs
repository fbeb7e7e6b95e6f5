namespace Makro
{
    partial class Anzeige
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.co_makroausloeser = new System.Windows.Forms.ComboBox();
            this.co_submakro = new System.Windows.Forms.ComboBox();
            this.btn_addsubmakro = new System.Windows.Forms.Button();
            this.btn_delsubmakro = new System.Windows.Forms.Button();
            this.co_makrotasten = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.num_ms = new System.Windows.Forms.NumericUpDown();
            this.btn_delmakro = new System.Windows.Forms.Button();
            this.btn_addmakro = new System.Windows.Forms.Button();
            this.co_makroausloeseradd = new System.Windows.Forms.ComboBox();
            this.btn_makroausloeser_change = new System.Windows.Forms.Button();
            this.btn_submakro_change = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_ms)).BeginInit();
            this.SuspendLayout();
            // 
            // co_makroausloeser
            // 
            this.co_makroausloeser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_makroausloeser.FormattingEnabled = true;
            this.co_makroausloeser.Location = new System.Drawing.Point(137, 19);
            this.co_makroausloeser.Name = "co_makroausloeser";
            this.co_makroausloeser.Size = new System.Drawing.Size(299, 21);
            this.co_makroausloeser.TabIndex = 0;
            this.co_makroausloeser.SelectedIndexChanged += new System.EventHandler(this.co_makroausloeser_SelectedIndexChanged);
            // 
            // co_submakro
            // 
            this.co_submakro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_submakro.FormattingEnabled = true;
            this.co_submakro.Location = new System.Drawing.Point(137, 91);
            this.co_submakro.Name = "co_submakro";
            this.co_submakro.Size = new System.Drawing.Size(299, 21);
            this.co_submakro.TabIndex = 1;
            this.co_submakro.SelectedIndexChanged += new System.EventHandler(this.co_submakro_SelectedIndexChanged);
            // 
            // btn_addsubmakro
            // 
            this.btn_addsubmakro.Location = new System.Drawing.Point(94, 125);
            this.btn_addsubmakro.Name = "btn_addsubmakro";
            this.btn_addsubmakro.Size = new System.Drawing.Size(34, 23);
            this.btn_addsubmakro.TabIndex = 2;
            this.btn_addsubmakro.Text = "Add";
            this.btn_addsubmakro.UseVisualStyleBackColor = true;
            this.btn_addsubmakro.Click += new System.EventHandler(this.btn_addsubmakro_Click);
            // 
            // btn_delsubmakro
            // 
            this.btn_delsubmakro.Location = new System.Drawing.Point(94, 89);
            this.btn_delsubmakro.Name = "btn_delsubmakro";
            this.btn_delsubmakro.Size = new System.Drawing.Size(37, 23);
            this.btn_delsubmakro.TabIndex = 3;
            this.btn_delsubmakro.Text = "Del";
            this.btn_delsubmakro.UseVisualStyleBackColor = true;
            this.btn_delsubmakro.Click += new System.EventHandler(this.btn_delsubmakro_Click);
            // 
            // co_makrotasten
            // 
            this.co_makrotasten.FormattingEnabled = true;
            this.co_makrotasten.Location = new System.Drawing.Point(137, 127);
            this.co_makrotasten.Name = "co_makrotasten";
            this.co_makrotasten.Size = new System.Drawing.Size(161, 21);
            this.co_makrotasten.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(416, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "ms";
            // 
            // num_ms
            // 
            this.num_ms.Location = new System.Drawing.Point(332, 128);
            this.num_ms.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.num_ms.Name = "num_ms";
            this.num_ms.Size = new System.Drawing.Size(104, 20);
            this.num_ms.TabIndex = 7;
            // 
            // btn_delmakro
            // 
            this.btn_delmakro.Location = new System.Drawing.Point(94, 17);
            this.btn_delmakro.Name = "btn_delmakro";
            this.btn_delmakro.Size = new System.Drawing.Size(37, 23);
            this.btn_delmakro.TabIndex = 9;
            this.btn_delmakro.Text = "Del";
            this.btn_delmakro.UseVisualStyleBackColor = true;
            this.btn_delmakro.Click += new System.EventHandler(this.btn_delmakro_Click);
            // 
            // btn_addmakro
            // 
            this.btn_addmakro.Location = new System.Drawing.Point(97, 48);
            this.btn_addmakro.Name = "btn_addmakro";
            this.btn_addmakro.Size = new System.Drawing.Size(34, 23);
            this.btn_addmakro.TabIndex = 8;
            this.btn_addmakro.Text = "Add";
            this.btn_addmakro.UseVisualStyleBackColor = true;
            this.btn_addmakro.Click += new System.EventHandler(this.btn_addmakro_Click);
            // 
            // co_makroausloeseradd
            // 
            this.co_makroausloeseradd.FormattingEnabled = true;
            this.co_makroausloeseradd.Location = new System.Drawing.Point(137, 50);
            this.co_makroausloeseradd.Name = "co_makroausloeseradd";
            this.co_makroausloeseradd.Size = new System.Drawing.Size(299, 21);
            this.co_makroausloeseradd.TabIndex = 10;
            // 
            // btn_makroausloeser_change
            // 
            this.btn_makroausloeser_change.Location = new System.Drawing.Point(29, 17);
            this.btn_makroausloeser_change.Name = "btn_makroausloeser_change";
            this.btn_makroausloeser_change.Size = new System.Drawing.Size(59, 23);
            this.btn_makroausloeser_change.TabIndex = 11;
            this.btn_makroausloeser_change.Text = "Ändern";
            this.btn_makroausloeser_change.UseVisualStyleBackColor = true;
            this.btn_makroausloeser_change.Click += new System.EventHandler(this.btn_makroausloeser_change_Click);
            // 
            // btn_submakro_change
            // 
            this.btn_submakro_change.Location = new System.Drawing.Point(29, 89);
            this.btn_submakro_change.Name = "btn_submakro_change";
            this.btn_submakro_change.Size = new System.Drawing.Size(59, 23);
            this.btn_submakro_change.TabIndex = 12;
            this.btn_submakro_change.Text = "Ändern";
            this.btn_submakro_change.UseVisualStyleBackColor = true;
            this.btn_submakro_change.Click += new System.EventHandler(this.btn_submakro_change_Click);
            // 
            // Anzeige
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_submakro_change);
            this.Controls.Add(this.btn_makroausloeser_change);
            this.Controls.Add(this.co_makroausloeseradd);
            this.Controls.Add(this.btn_delmakro);
            this.Controls.Add(this.btn_addmakro);
            this.Controls.Add(this.num_ms);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.co_makrotasten);
            this.Controls.Add(this.btn_delsubmakro);
            this.Controls.Add(this.btn_addsubmakro);
            this.Controls.Add(this.co_submakro);
            this.Controls.Add(this.co_makroausloeser);
            this.Name = "Anzeige";
            this.Size = new System.Drawing.Size(476, 179);
            ((System.ComponentModel.ISupportInitialize)(this.num_ms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ComboBox co_makroausloeser;
        public System.Windows.Forms.ComboBox co_submakro;
        private System.Windows.Forms.Button btn_addsubmakro;
        private System.Windows.Forms.Button btn_delsubmakro;
        private System.Windows.Forms.ComboBox co_makrotasten;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown num_ms;
        private System.Windows.Forms.Button btn_delmakro;
        private System.Windows.Forms.Button btn_addmakro;
        private System.Windows.Forms.ComboBox co_makroausloeseradd;
        private System.Windows.Forms.Button btn_makroausloeser_change;
        private System.Windows.Forms.Button btn_submakro_change;


    }
}
