namespace solutions
{
    partial class frmCatalog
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
            this.grpCategoria = new System.Windows.Forms.GroupBox();
            this.lblCateCode = new System.Windows.Forms.Label();
            this.txtCateCode = new System.Windows.Forms.TextBox();
            this.lblCateDescri = new System.Windows.Forms.Label();
            this.txtCateDescri = new System.Windows.Forms.TextBox();
            this.btnCateBuscar = new System.Windows.Forms.Button();
            this.btnCateAgregar = new System.Windows.Forms.Button();
            this.btnCateActualizar = new System.Windows.Forms.Button();
            this.btnCateBorrar = new System.Windows.Forms.Button();
            this.grpCatalogo = new System.Windows.Forms.GroupBox();
            this.lblCataCode = new System.Windows.Forms.Label();
            this.txtCataCode = new System.Windows.Forms.TextBox();
            this.lblCataDescri = new System.Windows.Forms.Label();
            this.txtCataDescri = new System.Windows.Forms.TextBox();
            this.lblCataCategory = new System.Windows.Forms.Label();
            this.txtCataCategory = new System.Windows.Forms.TextBox();
            this.lblCataTax = new System.Windows.Forms.Label();
            this.txtCataTax = new System.Windows.Forms.TextBox();
            this.btnCataBuscar = new System.Windows.Forms.Button();
            this.btnCataAgregar = new System.Windows.Forms.Button();
            this.btnCataActualizar = new System.Windows.Forms.Button();
            this.btnCataBorrar = new System.Windows.Forms.Button();
            this.grpCategoria.SuspendLayout();
            this.grpCatalogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCategoria
            // 
            this.grpCategoria.Controls.Add(this.lblCateCode);
            this.grpCategoria.Controls.Add(this.txtCateCode);
            this.grpCategoria.Controls.Add(this.lblCateDescri);
            this.grpCategoria.Controls.Add(this.txtCateDescri);
            this.grpCategoria.Controls.Add(this.btnCateBuscar);
            this.grpCategoria.Controls.Add(this.btnCateAgregar);
            this.grpCategoria.Controls.Add(this.btnCateActualizar);
            this.grpCategoria.Controls.Add(this.btnCateBorrar);
            this.grpCategoria.Location = new System.Drawing.Point(12, 12);
            this.grpCategoria.Name = "grpCategoria";
            this.grpCategoria.Size = new System.Drawing.Size(460, 120);
            this.grpCategoria.TabIndex = 0;
            this.grpCategoria.TabStop = false;
            this.grpCategoria.Text = "Categoria";
            // 
            // lblCateCode
            // 
            this.lblCateCode.AutoSize = true;
            this.lblCateCode.Location = new System.Drawing.Point(15, 28);
            this.lblCateCode.Name = "lblCateCode";
            this.lblCateCode.TabIndex = 0;
            this.lblCateCode.Text = "Codigo";
            // 
            // txtCateCode
            // 
            this.txtCateCode.Location = new System.Drawing.Point(100, 25);
            this.txtCateCode.Name = "txtCateCode";
            this.txtCateCode.Size = new System.Drawing.Size(100, 20);
            this.txtCateCode.TabIndex = 1;
            // 
            // lblCateDescri
            // 
            this.lblCateDescri.AutoSize = true;
            this.lblCateDescri.Location = new System.Drawing.Point(15, 56);
            this.lblCateDescri.Name = "lblCateDescri";
            this.lblCateDescri.TabIndex = 2;
            this.lblCateDescri.Text = "Descripcion";
            // 
            // txtCateDescri
            // 
            this.txtCateDescri.Location = new System.Drawing.Point(100, 53);
            this.txtCateDescri.Name = "txtCateDescri";
            this.txtCateDescri.Size = new System.Drawing.Size(340, 20);
            this.txtCateDescri.TabIndex = 3;
            // 
            // btnCateBuscar
            // 
            this.btnCateBuscar.Location = new System.Drawing.Point(100, 84);
            this.btnCateBuscar.Name = "btnCateBuscar";
            this.btnCateBuscar.Size = new System.Drawing.Size(80, 25);
            this.btnCateBuscar.TabIndex = 4;
            this.btnCateBuscar.Text = "Buscar";
            this.btnCateBuscar.UseVisualStyleBackColor = true;
            this.btnCateBuscar.Click += new System.EventHandler(this.btnCateBuscar_Click);
            // 
            // btnCateAgregar
            // 
            this.btnCateAgregar.Location = new System.Drawing.Point(190, 84);
            this.btnCateAgregar.Name = "btnCateAgregar";
            this.btnCateAgregar.Size = new System.Drawing.Size(80, 25);
            this.btnCateAgregar.TabIndex = 5;
            this.btnCateAgregar.Text = "Agregar";
            this.btnCateAgregar.UseVisualStyleBackColor = true;
            this.btnCateAgregar.Click += new System.EventHandler(this.btnCateAgregar_Click);
            // 
            // btnCateActualizar
            // 
            this.btnCateActualizar.Location = new System.Drawing.Point(280, 84);
            this.btnCateActualizar.Name = "btnCateActualizar";
            this.btnCateActualizar.Size = new System.Drawing.Size(80, 25);
            this.btnCateActualizar.TabIndex = 6;
            this.btnCateActualizar.Text = "Actualizar";
            this.btnCateActualizar.UseVisualStyleBackColor = true;
            this.btnCateActualizar.Click += new System.EventHandler(this.btnCateActualizar_Click);
            // 
            // btnCateBorrar
            // 
            this.btnCateBorrar.Location = new System.Drawing.Point(370, 84);
            this.btnCateBorrar.Name = "btnCateBorrar";
            this.btnCateBorrar.Size = new System.Drawing.Size(80, 25);
            this.btnCateBorrar.TabIndex = 7;
            this.btnCateBorrar.Text = "Borrar";
            this.btnCateBorrar.UseVisualStyleBackColor = true;
            this.btnCateBorrar.Click += new System.EventHandler(this.btnCateBorrar_Click);
            // 
            // grpCatalogo
            // 
            this.grpCatalogo.Controls.Add(this.lblCataCode);
            this.grpCatalogo.Controls.Add(this.txtCataCode);
            this.grpCatalogo.Controls.Add(this.lblCataDescri);
            this.grpCatalogo.Controls.Add(this.txtCataDescri);
            this.grpCatalogo.Controls.Add(this.lblCataCategory);
            this.grpCatalogo.Controls.Add(this.txtCataCategory);
            this.grpCatalogo.Controls.Add(this.lblCataTax);
            this.grpCatalogo.Controls.Add(this.txtCataTax);
            this.grpCatalogo.Controls.Add(this.btnCataBuscar);
            this.grpCatalogo.Controls.Add(this.btnCataAgregar);
            this.grpCatalogo.Controls.Add(this.btnCataActualizar);
            this.grpCatalogo.Controls.Add(this.btnCataBorrar);
            this.grpCatalogo.Location = new System.Drawing.Point(12, 144);
            this.grpCatalogo.Name = "grpCatalogo";
            this.grpCatalogo.Size = new System.Drawing.Size(460, 176);
            this.grpCatalogo.TabIndex = 1;
            this.grpCatalogo.TabStop = false;
            this.grpCatalogo.Text = "Catalogo";
            // 
            // lblCataCode
            // 
            this.lblCataCode.AutoSize = true;
            this.lblCataCode.Location = new System.Drawing.Point(15, 28);
            this.lblCataCode.Name = "lblCataCode";
            this.lblCataCode.TabIndex = 0;
            this.lblCataCode.Text = "Codigo";
            // 
            // txtCataCode
            // 
            this.txtCataCode.Location = new System.Drawing.Point(100, 25);
            this.txtCataCode.Name = "txtCataCode";
            this.txtCataCode.Size = new System.Drawing.Size(100, 20);
            this.txtCataCode.TabIndex = 1;
            // 
            // lblCataDescri
            // 
            this.lblCataDescri.AutoSize = true;
            this.lblCataDescri.Location = new System.Drawing.Point(15, 56);
            this.lblCataDescri.Name = "lblCataDescri";
            this.lblCataDescri.TabIndex = 2;
            this.lblCataDescri.Text = "Descripcion";
            // 
            // txtCataDescri
            // 
            this.txtCataDescri.Location = new System.Drawing.Point(100, 53);
            this.txtCataDescri.Name = "txtCataDescri";
            this.txtCataDescri.Size = new System.Drawing.Size(340, 20);
            this.txtCataDescri.TabIndex = 3;
            // 
            // lblCataCategory
            // 
            this.lblCataCategory.AutoSize = true;
            this.lblCataCategory.Location = new System.Drawing.Point(15, 84);
            this.lblCataCategory.Name = "lblCataCategory";
            this.lblCataCategory.TabIndex = 4;
            this.lblCataCategory.Text = "Categoria";
            // 
            // txtCataCategory
            // 
            this.txtCataCategory.Location = new System.Drawing.Point(100, 81);
            this.txtCataCategory.Name = "txtCataCategory";
            this.txtCataCategory.Size = new System.Drawing.Size(340, 20);
            this.txtCataCategory.TabIndex = 5;
            // 
            // lblCataTax
            // 
            this.lblCataTax.AutoSize = true;
            this.lblCataTax.Location = new System.Drawing.Point(15, 112);
            this.lblCataTax.Name = "lblCataTax";
            this.lblCataTax.TabIndex = 6;
            this.lblCataTax.Text = "ITBIS %";
            // 
            // txtCataTax
            // 
            this.txtCataTax.Location = new System.Drawing.Point(100, 109);
            this.txtCataTax.Name = "txtCataTax";
            this.txtCataTax.Size = new System.Drawing.Size(100, 20);
            this.txtCataTax.TabIndex = 7;
            // 
            // btnCataBuscar
            // 
            this.btnCataBuscar.Location = new System.Drawing.Point(100, 140);
            this.btnCataBuscar.Name = "btnCataBuscar";
            this.btnCataBuscar.Size = new System.Drawing.Size(80, 25);
            this.btnCataBuscar.TabIndex = 8;
            this.btnCataBuscar.Text = "Buscar";
            this.btnCataBuscar.UseVisualStyleBackColor = true;
            this.btnCataBuscar.Click += new System.EventHandler(this.btnCataBuscar_Click);
            // 
            // btnCataAgregar
            // 
            this.btnCataAgregar.Location = new System.Drawing.Point(190, 140);
            this.btnCataAgregar.Name = "btnCataAgregar";
            this.btnCataAgregar.Size = new System.Drawing.Size(80, 25);
            this.btnCataAgregar.TabIndex = 9;
            this.btnCataAgregar.Text = "Agregar";
            this.btnCataAgregar.UseVisualStyleBackColor = true;
            this.btnCataAgregar.Click += new System.EventHandler(this.btnCataAgregar_Click);
            // 
            // btnCataActualizar
            // 
            this.btnCataActualizar.Location = new System.Drawing.Point(280, 140);
            this.btnCataActualizar.Name = "btnCataActualizar";
            this.btnCataActualizar.Size = new System.Drawing.Size(80, 25);
            this.btnCataActualizar.TabIndex = 10;
            this.btnCataActualizar.Text = "Actualizar";
            this.btnCataActualizar.UseVisualStyleBackColor = true;
            this.btnCataActualizar.Click += new System.EventHandler(this.btnCataActualizar_Click);
            // 
            // btnCataBorrar
            // 
            this.btnCataBorrar.Location = new System.Drawing.Point(370, 140);
            this.btnCataBorrar.Name = "btnCataBorrar";
            this.btnCataBorrar.Size = new System.Drawing.Size(80, 25);
            this.btnCataBorrar.TabIndex = 11;
            this.btnCataBorrar.Text = "Borrar";
            this.btnCataBorrar.UseVisualStyleBackColor = true;
            this.btnCataBorrar.Click += new System.EventHandler(this.btnCataBorrar_Click);
            // 
            // frmCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 332);
            this.Controls.Add(this.grpCatalogo);
            this.Controls.Add(this.grpCategoria);
            this.Name = "frmCatalog";
            this.Text = "Categorias y Catalogos";
            this.grpCategoria.ResumeLayout(false);
            this.grpCategoria.PerformLayout();
            this.grpCatalogo.ResumeLayout(false);
            this.grpCatalogo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCategoria;
        private System.Windows.Forms.Label lblCateCode;
        private System.Windows.Forms.TextBox txtCateCode;
        private System.Windows.Forms.Label lblCateDescri;
        private System.Windows.Forms.TextBox txtCateDescri;
        private System.Windows.Forms.Button btnCateBuscar;
        private System.Windows.Forms.Button btnCateAgregar;
        private System.Windows.Forms.Button btnCateActualizar;
        private System.Windows.Forms.Button btnCateBorrar;
        private System.Windows.Forms.GroupBox grpCatalogo;
        private System.Windows.Forms.Label lblCataCode;
        private System.Windows.Forms.TextBox txtCataCode;
        private System.Windows.Forms.Label lblCataDescri;
        private System.Windows.Forms.TextBox txtCataDescri;
        private System.Windows.Forms.Label lblCataCategory;
        private System.Windows.Forms.TextBox txtCataCategory;
        private System.Windows.Forms.Label lblCataTax;
        private System.Windows.Forms.TextBox txtCataTax;
        private System.Windows.Forms.Button btnCataBuscar;
        private System.Windows.Forms.Button btnCataAgregar;
        private System.Windows.Forms.Button btnCataActualizar;
        private System.Windows.Forms.Button btnCataBorrar;
    }
}
