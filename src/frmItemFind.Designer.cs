namespace solutions
{
    partial class frmItemFind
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblItem = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblDescri = new System.Windows.Forms.Label();
            this.txtDescri = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblItbis = new System.Windows.Forms.Label();
            this.txtItbis = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblUbica = new System.Windows.Forms.Label();
            this.txtUbica = new System.Windows.Forms.TextBox();
            this.lblECG = new System.Windows.Forms.Label();
            this.txtECG = new System.Windows.Forms.TextBox();
            this.lblSpecialPrice = new System.Windows.Forms.Label();
            this.txtSpecialPrice = new System.Windows.Forms.TextBox();
            this.lblSpecialTo = new System.Windows.Forms.Label();
            this.txtSpecialTo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(12, 16);
            this.lblItem.Name = "lblItem";
            this.lblItem.Text = "Articulo";
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(130, 13);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(150, 20);
            this.txtItem.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(290, 11);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(85, 23);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblDescri
            // 
            this.lblDescri.AutoSize = true;
            this.lblDescri.Location = new System.Drawing.Point(12, 55);
            this.lblDescri.Name = "lblDescri";
            this.lblDescri.Text = "Descripcion";
            // 
            // txtDescri
            // 
            this.txtDescri.Location = new System.Drawing.Point(130, 52);
            this.txtDescri.Name = "txtDescri";
            this.txtDescri.ReadOnly = true;
            this.txtDescri.Size = new System.Drawing.Size(300, 20);
            this.txtDescri.TabIndex = 2;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 85);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Precio";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(130, 82);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new System.Drawing.Size(120, 20);
            this.txtPrice.TabIndex = 3;
            // 
            // lblItbis
            // 
            this.lblItbis.AutoSize = true;
            this.lblItbis.Location = new System.Drawing.Point(12, 115);
            this.lblItbis.Name = "lblItbis";
            this.lblItbis.Text = "ITBIS %";
            // 
            // txtItbis
            // 
            this.txtItbis.Location = new System.Drawing.Point(130, 112);
            this.txtItbis.Name = "txtItbis";
            this.txtItbis.ReadOnly = true;
            this.txtItbis.Size = new System.Drawing.Size(120, 20);
            this.txtItbis.TabIndex = 4;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 145);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "Existencia";
            // 
            // txtStock
            // 
            this.txtStock.Location = new System.Drawing.Point(130, 142);
            this.txtStock.Name = "txtStock";
            this.txtStock.ReadOnly = true;
            this.txtStock.Size = new System.Drawing.Size(120, 20);
            this.txtStock.TabIndex = 5;
            // 
            // lblUbica
            // 
            this.lblUbica.AutoSize = true;
            this.lblUbica.Location = new System.Drawing.Point(12, 175);
            this.lblUbica.Name = "lblUbica";
            this.lblUbica.Text = "Ubicacion";
            // 
            // txtUbica
            // 
            this.txtUbica.Location = new System.Drawing.Point(130, 172);
            this.txtUbica.Name = "txtUbica";
            this.txtUbica.ReadOnly = true;
            this.txtUbica.Size = new System.Drawing.Size(200, 20);
            this.txtUbica.TabIndex = 6;
            // 
            // lblECG
            // 
            this.lblECG.AutoSize = true;
            this.lblECG.Location = new System.Drawing.Point(12, 205);
            this.lblECG.Name = "lblECG";
            this.lblECG.Text = "ECG";
            // 
            // txtECG
            // 
            this.txtECG.Location = new System.Drawing.Point(130, 202);
            this.txtECG.Name = "txtECG";
            this.txtECG.ReadOnly = true;
            this.txtECG.Size = new System.Drawing.Size(200, 20);
            this.txtECG.TabIndex = 7;
            // 
            // lblSpecialPrice
            // 
            this.lblSpecialPrice.AutoSize = true;
            this.lblSpecialPrice.Location = new System.Drawing.Point(12, 247);
            this.lblSpecialPrice.Name = "lblSpecialPrice";
            this.lblSpecialPrice.Text = "Precio especial hoy";
            // 
            // txtSpecialPrice
            // 
            this.txtSpecialPrice.Location = new System.Drawing.Point(130, 244);
            this.txtSpecialPrice.Name = "txtSpecialPrice";
            this.txtSpecialPrice.ReadOnly = true;
            this.txtSpecialPrice.Size = new System.Drawing.Size(120, 20);
            this.txtSpecialPrice.TabIndex = 8;
            // 
            // lblSpecialTo
            // 
            this.lblSpecialTo.AutoSize = true;
            this.lblSpecialTo.Location = new System.Drawing.Point(12, 277);
            this.lblSpecialTo.Name = "lblSpecialTo";
            this.lblSpecialTo.Text = "Especial hasta";
            // 
            // txtSpecialTo
            // 
            this.txtSpecialTo.Location = new System.Drawing.Point(130, 274);
            this.txtSpecialTo.Name = "txtSpecialTo";
            this.txtSpecialTo.ReadOnly = true;
            this.txtSpecialTo.Size = new System.Drawing.Size(120, 20);
            this.txtSpecialTo.TabIndex = 9;
            // 
            // frmItemFind
            // 
            this.AcceptButton = this.btnBuscar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 314);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblDescri);
            this.Controls.Add(this.txtDescri);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblItbis);
            this.Controls.Add(this.txtItbis);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblUbica);
            this.Controls.Add(this.txtUbica);
            this.Controls.Add(this.lblECG);
            this.Controls.Add(this.txtECG);
            this.Controls.Add(this.lblSpecialPrice);
            this.Controls.Add(this.txtSpecialPrice);
            this.Controls.Add(this.lblSpecialTo);
            this.Controls.Add(this.txtSpecialTo);
            this.Name = "frmItemFind";
            this.Text = "Consulta de Articulos";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblDescri;
        private System.Windows.Forms.TextBox txtDescri;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblItbis;
        private System.Windows.Forms.TextBox txtItbis;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblUbica;
        private System.Windows.Forms.TextBox txtUbica;
        private System.Windows.Forms.Label lblECG;
        private System.Windows.Forms.TextBox txtECG;
        private System.Windows.Forms.Label lblSpecialPrice;
        private System.Windows.Forms.TextBox txtSpecialPrice;
        private System.Windows.Forms.Label lblSpecialTo;
        private System.Windows.Forms.TextBox txtSpecialTo;
    }
}

