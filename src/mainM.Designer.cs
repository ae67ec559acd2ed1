namespace solutions
{
    partial class MainM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainM));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripMian = new System.Windows.Forms.ToolStripDropDownButton();
            this.catalogosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artituclosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoriasYCatalogosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordenDeCompraSusFacturasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.vendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cunsultaFacturasDelCienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaDeArticulosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.salitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtUser = new System.Windows.Forms.ToolStripTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnFacturasDelCliente = new System.Windows.Forms.Button();
            this.btnCulsultaArticulo = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCompany = new System.Windows.Forms.Button();
            this.btnVendor = new System.Windows.Forms.Button();
            this.btnOrdenYFactura = new System.Windows.Forms.Button();
            this.btnCategoAndCatalogo = new System.Windows.Forms.Button();
            this.btnArticulos = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFacturacion = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMian,
            this.txtUser});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(478, 33);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripMian
            // 
            this.toolStripMian.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMian.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.catalogosToolStripMenuItem,
            this.reportesToolStripMenuItem,
            this.toolStripSeparator1,
            this.salitToolStripMenuItem});
            this.toolStripMian.Enabled = false;
            this.toolStripMian.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMian.Image")));
            this.toolStripMian.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMian.Name = "toolStripMian";
            this.toolStripMian.Size = new System.Drawing.Size(42, 28);
            this.toolStripMian.Text = "Archivo";
            this.toolStripMian.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripMian.Click += new System.EventHandler(this.toolStripMian_Click);
            // 
            // catalogosToolStripMenuItem
            // 
            this.catalogosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.artituclosToolStripMenuItem,
            this.categoriasYCatalogosToolStripMenuItem,
            this.ordenDeCompraSusFacturasToolStripMenuItem,
            this.personalToolStripMenuItem,
            this.toolStripInvoice,
            this.vendedorToolStripMenuItem});
            this.catalogosToolStripMenuItem.Name = "catalogosToolStripMenuItem";
            this.catalogosToolStripMenuItem.Size = new System.Drawing.Size(280, 34);
            this.catalogosToolStripMenuItem.Text = "Mantenimientos";
            // 
            // artituclosToolStripMenuItem
            // 
            this.artituclosToolStripMenuItem.Name = "artituclosToolStripMenuItem";
            this.artituclosToolStripMenuItem.Size = new System.Drawing.Size(355, 34);
            this.artituclosToolStripMenuItem.Text = "Artituclos";
            this.artituclosToolStripMenuItem.Click += new System.EventHandler(this.artituclosToolStripMenuItem_Click);
            // 
            // categoriasYCatalogosToolStripMenuItem
            // 
            this.categoriasYCatalogosToolStripMenuItem.Name = "categoriasYCatalogosToolStripMenuItem";
            this.categoriasYCatalogosToolStripMenuItem.Size = new System.Drawing.Size(355, 34);
            this.categoriasYCatalogosToolStripMenuItem.Text = "Categorias y Catalogos";
            this.categoriasYCatalogosToolStripMenuItem.Click += new System.EventHandler(this.categoriasYCatalogosToolStripMenuItem_Click);
            // 
            // ordenDeCompraSusFacturasToolStripMenuItem
            // 
            this.ordenDeCompraSusFacturasToolStripMenuItem.Name = "ordenDeCompraSusFacturasToolStripMenuItem";
            this.ordenDeCompraSusFacturasToolStripMenuItem.Size = new System.Drawing.Size(355, 34);
            this.ordenDeCompraSusFacturasToolStripMenuItem.Text = "Orden de compra sus Facturas";
            this.ordenDeCompraSusFacturasToolStripMenuItem.Click += new System.EventHandler(this.ordenDeCompraSusFacturasToolStripMenuItem_Click);
            // 
            // personalToolStripMenuItem
            // 
            this.personalToolStripMenuItem.Name = "personalToolStripMenuItem";
            this.personalToolStripMenuItem.Size = new System.Drawing.Size(355, 34);
            this.personalToolStripMenuItem.Text = "Personal";
            this.personalToolStripMenuItem.Click += new System.EventHandler(this.personalToolStripMenuItem_Click);
            // 
            // toolStripInvoice
            // 
            this.toolStripInvoice.Name = "toolStripInvoice";
            this.toolStripInvoice.Size = new System.Drawing.Size(355, 34);
            this.toolStripInvoice.Text = "Invoice";
            this.toolStripInvoice.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // vendedorToolStripMenuItem
            // 
            this.vendedorToolStripMenuItem.Name = "vendedorToolStripMenuItem";
            this.vendedorToolStripMenuItem.Size = new System.Drawing.Size(355, 34);
            this.vendedorToolStripMenuItem.Text = "Vendedor";
            this.vendedorToolStripMenuItem.Click += new System.EventHandler(this.vendedorToolStripMenuItem_Click);
            // 
            // reportesToolStripMenuItem
            // 
            this.reportesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cunsultaFacturasDelCienteToolStripMenuItem,
            this.consultaDeArticulosToolStripMenuItem});
            this.reportesToolStripMenuItem.Name = "reportesToolStripMenuItem";
            this.reportesToolStripMenuItem.Size = new System.Drawing.Size(280, 34);
            this.reportesToolStripMenuItem.Text = "Consultas y Reportes";
            // 
            // cunsultaFacturasDelCienteToolStripMenuItem
            // 
            this.cunsultaFacturasDelCienteToolStripMenuItem.Name = "cunsultaFacturasDelCienteToolStripMenuItem";
            this.cunsultaFacturasDelCienteToolStripMenuItem.Size = new System.Drawing.Size(329, 34);
            this.cunsultaFacturasDelCienteToolStripMenuItem.Text = "Cunsulta facturas del ciente";
            this.cunsultaFacturasDelCienteToolStripMenuItem.Click += new System.EventHandler(this.cunsultaFacturasDelCienteToolStripMenuItem_Click);
            // 
            // consultaDeArticulosToolStripMenuItem
            // 
            this.consultaDeArticulosToolStripMenuItem.Name = "consultaDeArticulosToolStripMenuItem";
            this.consultaDeArticulosToolStripMenuItem.Size = new System.Drawing.Size(329, 34);
            this.consultaDeArticulosToolStripMenuItem.Text = "Consulta de Articulos";
            this.consultaDeArticulosToolStripMenuItem.Click += new System.EventHandler(this.consultaDeArticulosToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(277, 6);
            // 
            // salitToolStripMenuItem
            // 
            this.salitToolStripMenuItem.Name = "salitToolStripMenuItem";
            this.salitToolStripMenuItem.Size = new System.Drawing.Size(280, 34);
            this.salitToolStripMenuItem.Text = "Salir";
            this.salitToolStripMenuItem.Click += new System.EventHandler(this.salitToolStripMenuItem_Click);
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new System.Drawing.Size(148, 33);
            this.txtUser.Click += new System.EventHandler(this.txtUser_Click);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 629);
            this.panel1.TabIndex = 6;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnFacturasDelCliente);
            this.groupBox3.Controls.Add(this.btnCulsultaArticulo);
            this.groupBox3.Location = new System.Drawing.Point(18, 382);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Size = new System.Drawing.Size(452, 129);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Consultas";
            // 
            // btnFacturasDelCliente
            // 
            this.btnFacturasDelCliente.Location = new System.Drawing.Point(165, 31);
            this.btnFacturasDelCliente.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFacturasDelCliente.Name = "btnFacturasDelCliente";
            this.btnFacturasDelCliente.Size = new System.Drawing.Size(152, 55);
            this.btnFacturasDelCliente.TabIndex = 1;
            this.btnFacturasDelCliente.Text = "Consulta Facturas del Cliente";
            this.btnFacturasDelCliente.UseVisualStyleBackColor = true;
            this.btnFacturasDelCliente.Click += new System.EventHandler(this.btnFacturasDelCliente_Click);
            // 
            // btnCulsultaArticulo
            // 
            this.btnCulsultaArticulo.Location = new System.Drawing.Point(14, 31);
            this.btnCulsultaArticulo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCulsultaArticulo.Name = "btnCulsultaArticulo";
            this.btnCulsultaArticulo.Size = new System.Drawing.Size(142, 55);
            this.btnCulsultaArticulo.TabIndex = 0;
            this.btnCulsultaArticulo.Text = "Consulta Ariculos";
            this.btnCulsultaArticulo.UseVisualStyleBackColor = true;
            this.btnCulsultaArticulo.Click += new System.EventHandler(this.btnCulsultaArticulo_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCompany);
            this.groupBox2.Controls.Add(this.btnVendor);
            this.groupBox2.Controls.Add(this.btnOrdenYFactura);
            this.groupBox2.Controls.Add(this.btnCategoAndCatalogo);
            this.groupBox2.Controls.Add(this.btnArticulos);
            this.groupBox2.Location = new System.Drawing.Point(18, 145);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(452, 228);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mantenimientos";
            // 
            // btnCompany
            // 
            this.btnCompany.Location = new System.Drawing.Point(14, 128);
            this.btnCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCompany.Name = "btnCompany";
            this.btnCompany.Size = new System.Drawing.Size(112, 51);
            this.btnCompany.TabIndex = 4;
            this.btnCompany.Text = "Compañia";
            this.btnCompany.UseVisualStyleBackColor = true;
            this.btnCompany.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // btnVendor
            // 
            this.btnVendor.Location = new System.Drawing.Point(165, 128);
            this.btnVendor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnVendor.Name = "btnVendor";
            this.btnVendor.Size = new System.Drawing.Size(112, 51);
            this.btnVendor.TabIndex = 3;
            this.btnVendor.Text = "Vendedor";
            this.btnVendor.UseVisualStyleBackColor = true;
            this.btnVendor.Click += new System.EventHandler(this.btnVendor_Click);
            // 
            // btnOrdenYFactura
            // 
            this.btnOrdenYFactura.Location = new System.Drawing.Point(310, 45);
            this.btnOrdenYFactura.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOrdenYFactura.Name = "btnOrdenYFactura";
            this.btnOrdenYFactura.Size = new System.Drawing.Size(116, 52);
            this.btnOrdenYFactura.TabIndex = 2;
            this.btnOrdenYFactura.Text = "Orden de Compra ";
            this.btnOrdenYFactura.UseVisualStyleBackColor = true;
            this.btnOrdenYFactura.Click += new System.EventHandler(this.btnOrdenYFactura_Click);
            // 
            // btnCategoAndCatalogo
            // 
            this.btnCategoAndCatalogo.Location = new System.Drawing.Point(165, 45);
            this.btnCategoAndCatalogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCategoAndCatalogo.Name = "btnCategoAndCatalogo";
            this.btnCategoAndCatalogo.Size = new System.Drawing.Size(114, 52);
            this.btnCategoAndCatalogo.TabIndex = 1;
            this.btnCategoAndCatalogo.Text = "Categorias y Catalogos";
            this.btnCategoAndCatalogo.UseVisualStyleBackColor = true;
            this.btnCategoAndCatalogo.Click += new System.EventHandler(this.btnCategoAndCatalogo_Click);
            // 
            // btnArticulos
            // 
            this.btnArticulos.Location = new System.Drawing.Point(14, 45);
            this.btnArticulos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnArticulos.Name = "btnArticulos";
            this.btnArticulos.Size = new System.Drawing.Size(112, 52);
            this.btnArticulos.TabIndex = 0;
            this.btnArticulos.Text = "Articulos";
            this.btnArticulos.UseVisualStyleBackColor = true;
            this.btnArticulos.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFacturacion);
            this.groupBox1.Location = new System.Drawing.Point(18, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(452, 115);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Facturacion";
            // 
            // btnFacturacion
            // 
            this.btnFacturacion.Location = new System.Drawing.Point(9, 29);
            this.btnFacturacion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFacturacion.Name = "btnFacturacion";
            this.btnFacturacion.Size = new System.Drawing.Size(117, 57);
            this.btnFacturacion.TabIndex = 0;
            this.btnFacturacion.Text = "Facturar";
            this.btnFacturacion.UseVisualStyleBackColor = true;
            this.btnFacturacion.Click += new System.EventHandler(this.btnFacturacion_Click);
            // 
            // MainM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(478, 662);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainM";
            this.Text = "Inventario";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripMian;
        private System.Windows.Forms.ToolStripMenuItem catalogosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem artituclosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categoriasYCatalogosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordenDeCompraSusFacturasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem personalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem toolStripInvoice;
        private System.Windows.Forms.ToolStripMenuItem cunsultaFacturasDelCienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem consultaDeArticulosToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox txtUser;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFacturacion;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnOrdenYFactura;
        private System.Windows.Forms.Button btnCategoAndCatalogo;
        private System.Windows.Forms.Button btnArticulos;
        private System.Windows.Forms.Button btnFacturasDelCliente;
        private System.Windows.Forms.Button btnCulsultaArticulo;
        private System.Windows.Forms.Button btnVendor;
        private System.Windows.Forms.ToolStripMenuItem vendedorToolStripMenuItem;
        private System.Windows.Forms.Button btnCompany;
    }
}
