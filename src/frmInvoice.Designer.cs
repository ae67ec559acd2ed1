namespace solutions
{
    partial class frmInvoice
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
            this.lblTipo = new System.Windows.Forms.Label();
            this.txtTipo = new System.Windows.Forms.TextBox();
            this.btnTipo = new System.Windows.Forms.Button();
            this.lblTipoDescri = new System.Windows.Forms.Label();
            this.lblRnc = new System.Windows.Forms.Label();
            this.txtRnc = new System.Windows.Forms.TextBox();
            this.btnRnc = new System.Windows.Forms.Button();
            this.lblCompania = new System.Windows.Forms.Label();
            this.txtCompania = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblVendedor = new System.Windows.Forms.Label();
            this.txtVendedor = new System.Windows.Forms.TextBox();
            this.btnVendedor = new System.Windows.Forms.Button();
            this.lblVendedorNombre = new System.Windows.Forms.Label();
            this.lblArticulo = new System.Windows.Forms.Label();
            this.txtArticulo = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.dgvLineas = new System.Windows.Forms.DataGridView();
            this.lblPago = new System.Windows.Forms.Label();
            this.txtPago = new System.Windows.Forms.TextBox();
            this.btnFacturar = new System.Windows.Forms.Button();
            this.lblFactura = new System.Windows.Forms.Label();
            this.txtFactura = new System.Windows.Forms.TextBox();
            this.lblPagado = new System.Windows.Forms.Label();
            this.txtPagado = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.txtSubtotal = new System.Windows.Forms.TextBox();
            this.lblItbis = new System.Windows.Forms.Label();
            this.txtItbis = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(12, 18);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.TabIndex = 0;
            this.lblTipo.Text = "Tipo de comprobante:";
            // 
            // txtTipo
            // 
            this.txtTipo.Location = new System.Drawing.Point(150, 15);
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new System.Drawing.Size(50, 20);
            this.txtTipo.TabIndex = 1;
            // 
            // btnTipo
            // 
            this.btnTipo.Location = new System.Drawing.Point(206, 13);
            this.btnTipo.Name = "btnTipo";
            this.btnTipo.Size = new System.Drawing.Size(75, 23);
            this.btnTipo.TabIndex = 2;
            this.btnTipo.Text = "Buscar";
            this.btnTipo.Click += new System.EventHandler(this.btnTipo_Click);
            // 
            // lblTipoDescri
            // 
            this.lblTipoDescri.AutoSize = true;
            this.lblTipoDescri.Location = new System.Drawing.Point(290, 18);
            this.lblTipoDescri.Name = "lblTipoDescri";
            this.lblTipoDescri.TabIndex = 3;
            this.lblTipoDescri.Text = "";
            // 
            // lblRnc
            // 
            this.lblRnc.AutoSize = true;
            this.lblRnc.Location = new System.Drawing.Point(12, 48);
            this.lblRnc.Name = "lblRnc";
            this.lblRnc.TabIndex = 4;
            this.lblRnc.Text = "RNC cliente:";
            // 
            // txtRnc
            // 
            this.txtRnc.Location = new System.Drawing.Point(150, 45);
            this.txtRnc.Name = "txtRnc";
            this.txtRnc.Size = new System.Drawing.Size(130, 20);
            this.txtRnc.TabIndex = 5;
            // 
            // btnRnc
            // 
            this.btnRnc.Location = new System.Drawing.Point(286, 43);
            this.btnRnc.Name = "btnRnc";
            this.btnRnc.Size = new System.Drawing.Size(75, 23);
            this.btnRnc.TabIndex = 6;
            this.btnRnc.Text = "Buscar";
            this.btnRnc.Click += new System.EventHandler(this.btnRnc_Click);
            // 
            // lblCompania
            // 
            this.lblCompania.AutoSize = true;
            this.lblCompania.Location = new System.Drawing.Point(375, 48);
            this.lblCompania.Name = "lblCompania";
            this.lblCompania.TabIndex = 7;
            this.lblCompania.Text = "Compañía:";
            // 
            // txtCompania
            // 
            this.txtCompania.Location = new System.Drawing.Point(445, 45);
            this.txtCompania.Name = "txtCompania";
            this.txtCompania.Size = new System.Drawing.Size(300, 20);
            this.txtCompania.TabIndex = 8;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(12, 78);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.TabIndex = 9;
            this.lblCliente.Text = "Cliente (consumidor):";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(150, 75);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(300, 20);
            this.txtCliente.TabIndex = 10;
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new System.Drawing.Point(12, 108);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.TabIndex = 11;
            this.lblVendedor.Text = "Vendedor:";
            // 
            // txtVendedor
            // 
            this.txtVendedor.Location = new System.Drawing.Point(150, 105);
            this.txtVendedor.Name = "txtVendedor";
            this.txtVendedor.Size = new System.Drawing.Size(60, 20);
            this.txtVendedor.TabIndex = 12;
            // 
            // btnVendedor
            // 
            this.btnVendedor.Location = new System.Drawing.Point(216, 103);
            this.btnVendedor.Name = "btnVendedor";
            this.btnVendedor.Size = new System.Drawing.Size(75, 23);
            this.btnVendedor.TabIndex = 13;
            this.btnVendedor.Text = "Buscar";
            this.btnVendedor.Click += new System.EventHandler(this.btnVendedor_Click);
            // 
            // lblVendedorNombre
            // 
            this.lblVendedorNombre.AutoSize = true;
            this.lblVendedorNombre.Location = new System.Drawing.Point(300, 108);
            this.lblVendedorNombre.Name = "lblVendedorNombre";
            this.lblVendedorNombre.TabIndex = 14;
            this.lblVendedorNombre.Text = "";
            // 
            // lblArticulo
            // 
            this.lblArticulo.AutoSize = true;
            this.lblArticulo.Location = new System.Drawing.Point(12, 148);
            this.lblArticulo.Name = "lblArticulo";
            this.lblArticulo.TabIndex = 15;
            this.lblArticulo.Text = "Artículo:";
            // 
            // txtArticulo
            // 
            this.txtArticulo.Location = new System.Drawing.Point(150, 145);
            this.txtArticulo.Name = "txtArticulo";
            this.txtArticulo.Size = new System.Drawing.Size(130, 20);
            this.txtArticulo.TabIndex = 16;
            // 
            // lblCantidad
            // 
            this.lblCantidad.AutoSize = true;
            this.lblCantidad.Location = new System.Drawing.Point(295, 148);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.TabIndex = 17;
            this.lblCantidad.Text = "Cantidad:";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new System.Drawing.Point(355, 145);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(60, 20);
            this.txtCantidad.TabIndex = 18;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(425, 143);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(75, 23);
            this.btnAgregar.TabIndex = 19;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // dgvLineas
            // 
            this.dgvLineas.AllowUserToAddRows = false;
            this.dgvLineas.ReadOnly = true;
            this.dgvLineas.Location = new System.Drawing.Point(12, 175);
            this.dgvLineas.Name = "dgvLineas";
            this.dgvLineas.Size = new System.Drawing.Size(733, 250);
            this.dgvLineas.TabIndex = 20;
            this.dgvLineas.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvLineas_DataBindingComplete);
            // 
            // lblPago
            // 
            this.lblPago.AutoSize = true;
            this.lblPago.Location = new System.Drawing.Point(12, 438);
            this.lblPago.Name = "lblPago";
            this.lblPago.TabIndex = 21;
            this.lblPago.Text = "Monto pagado:";
            // 
            // txtPago
            // 
            this.txtPago.Location = new System.Drawing.Point(150, 435);
            this.txtPago.Name = "txtPago";
            this.txtPago.Size = new System.Drawing.Size(100, 20);
            this.txtPago.TabIndex = 22;
            // 
            // btnFacturar
            // 
            this.btnFacturar.Location = new System.Drawing.Point(260, 433);
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new System.Drawing.Size(90, 23);
            this.btnFacturar.TabIndex = 23;
            this.btnFacturar.Text = "Facturar";
            this.btnFacturar.Click += new System.EventHandler(this.btnFacturar_Click);
            // 
            // lblFactura
            // 
            this.lblFactura.AutoSize = true;
            this.lblFactura.Location = new System.Drawing.Point(12, 468);
            this.lblFactura.Name = "lblFactura";
            this.lblFactura.TabIndex = 24;
            this.lblFactura.Text = "Factura:";
            // 
            // txtFactura
            // 
            this.txtFactura.ReadOnly = true;
            this.txtFactura.Location = new System.Drawing.Point(150, 465);
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Size = new System.Drawing.Size(130, 20);
            this.txtFactura.TabIndex = 25;
            // 
            // lblPagado
            // 
            this.lblPagado.AutoSize = true;
            this.lblPagado.Location = new System.Drawing.Point(12, 494);
            this.lblPagado.Name = "lblPagado";
            this.lblPagado.TabIndex = 26;
            this.lblPagado.Text = "Pagado:";
            // 
            // txtPagado
            // 
            this.txtPagado.ReadOnly = true;
            this.txtPagado.Location = new System.Drawing.Point(150, 491);
            this.txtPagado.Name = "txtPagado";
            this.txtPagado.Size = new System.Drawing.Size(100, 20);
            this.txtPagado.TabIndex = 27;
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(12, 520);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.TabIndex = 28;
            this.lblBalance.Text = "Balance:";
            // 
            // txtBalance
            // 
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Location = new System.Drawing.Point(150, 517);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(100, 20);
            this.txtBalance.TabIndex = 29;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.AutoSize = true;
            this.lblSubtotal.Location = new System.Drawing.Point(555, 438);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.TabIndex = 30;
            this.lblSubtotal.Text = "Subtotal:";
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Location = new System.Drawing.Point(645, 435);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.Size = new System.Drawing.Size(100, 20);
            this.txtSubtotal.TabIndex = 31;
            // 
            // lblItbis
            // 
            this.lblItbis.AutoSize = true;
            this.lblItbis.Location = new System.Drawing.Point(555, 464);
            this.lblItbis.Name = "lblItbis";
            this.lblItbis.TabIndex = 32;
            this.lblItbis.Text = "ITBIS:";
            // 
            // txtItbis
            // 
            this.txtItbis.ReadOnly = true;
            this.txtItbis.Location = new System.Drawing.Point(645, 461);
            this.txtItbis.Name = "txtItbis";
            this.txtItbis.Size = new System.Drawing.Size(100, 20);
            this.txtItbis.TabIndex = 33;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(555, 490);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 34;
            this.lblTotal.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Location = new System.Drawing.Point(645, 487);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(100, 20);
            this.txtTotal.TabIndex = 35;
            // 
            // frmInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 550);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.txtTipo);
            this.Controls.Add(this.btnTipo);
            this.Controls.Add(this.lblTipoDescri);
            this.Controls.Add(this.lblRnc);
            this.Controls.Add(this.txtRnc);
            this.Controls.Add(this.btnRnc);
            this.Controls.Add(this.lblCompania);
            this.Controls.Add(this.txtCompania);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.lblVendedor);
            this.Controls.Add(this.txtVendedor);
            this.Controls.Add(this.btnVendedor);
            this.Controls.Add(this.lblVendedorNombre);
            this.Controls.Add(this.lblArticulo);
            this.Controls.Add(this.txtArticulo);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.dgvLineas);
            this.Controls.Add(this.lblPago);
            this.Controls.Add(this.txtPago);
            this.Controls.Add(this.btnFacturar);
            this.Controls.Add(this.lblFactura);
            this.Controls.Add(this.txtFactura);
            this.Controls.Add(this.lblPagado);
            this.Controls.Add(this.txtPagado);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lblSubtotal);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.lblItbis);
            this.Controls.Add(this.txtItbis);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Name = "frmInvoice";
            this.Text = "Facturar";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.TextBox txtTipo;
        private System.Windows.Forms.Button btnTipo;
        private System.Windows.Forms.Label lblTipoDescri;
        private System.Windows.Forms.Label lblRnc;
        private System.Windows.Forms.TextBox txtRnc;
        private System.Windows.Forms.Button btnRnc;
        private System.Windows.Forms.Label lblCompania;
        private System.Windows.Forms.TextBox txtCompania;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label lblVendedor;
        private System.Windows.Forms.TextBox txtVendedor;
        private System.Windows.Forms.Button btnVendedor;
        private System.Windows.Forms.Label lblVendedorNombre;
        private System.Windows.Forms.Label lblArticulo;
        private System.Windows.Forms.TextBox txtArticulo;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.DataGridView dgvLineas;
        private System.Windows.Forms.Label lblPago;
        private System.Windows.Forms.TextBox txtPago;
        private System.Windows.Forms.Button btnFacturar;
        private System.Windows.Forms.Label lblFactura;
        private System.Windows.Forms.TextBox txtFactura;
        private System.Windows.Forms.Label lblPagado;
        private System.Windows.Forms.TextBox txtPagado;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblSubtotal;
        private System.Windows.Forms.TextBox txtSubtotal;
        private System.Windows.Forms.Label lblItbis;
        private System.Windows.Forms.TextBox txtItbis;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
    }
}
