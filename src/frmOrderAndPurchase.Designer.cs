namespace solutions
{
    partial class frmOrderAndPurchase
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
            this.lblOrder = new System.Windows.Forms.Label();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblVendorTitle = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnAddOrder = new System.Windows.Forms.Button();
            this.gridOrder = new System.Windows.Forms.DataGridView();
            this.lblLines = new System.Windows.Forms.Label();
            this.btnAddOrderDetails = new System.Windows.Forms.Button();
            this.gridOrderDetails = new System.Windows.Forms.DataGridView();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.btnAddInvoice = new System.Windows.Forms.Button();
            this.btnGuardarFactura = new System.Windows.Forms.Button();
            this.gridInvoice = new System.Windows.Forms.DataGridView();
            this.lblInvoiceLines = new System.Windows.Forms.Label();
            this.btnAddInvoiceDetails = new System.Windows.Forms.Button();
            this.btnGuardarDetalle = new System.Windows.Forms.Button();
            this.gridInvoiceDetails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoiceDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(12, 16);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Text = "Numero Orden";
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(100, 13);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(100, 20);
            this.txtOrder.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(210, 11);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(90, 24);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(310, 11);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(110, 24);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "Guardar Orden";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // lblVendorTitle
            // 
            this.lblVendorTitle.AutoSize = true;
            this.lblVendorTitle.Location = new System.Drawing.Point(440, 16);
            this.lblVendorTitle.Name = "lblVendorTitle";
            this.lblVendorTitle.Text = "Vendedor:";
            // 
            // lblVendor
            // 
            this.lblVendor.Location = new System.Drawing.Point(510, 16);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(400, 16);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 52);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "Orden de compra";
            // 
            // btnAddOrder
            // 
            this.btnAddOrder.Location = new System.Drawing.Point(898, 45);
            this.btnAddOrder.Name = "btnAddOrder";
            this.btnAddOrder.Size = new System.Drawing.Size(130, 24);
            this.btnAddOrder.TabIndex = 3;
            this.btnAddOrder.Text = "Agregar orden";
            this.btnAddOrder.Click += new System.EventHandler(this.btnAddOrder_Click);
            // 
            // gridOrder
            // 
            this.gridOrder.AllowUserToAddRows = false;
            this.gridOrder.Location = new System.Drawing.Point(12, 74);
            this.gridOrder.Name = "gridOrder";
            this.gridOrder.Size = new System.Drawing.Size(1016, 90);
            this.gridOrder.TabIndex = 4;
            this.gridOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // lblLines
            // 
            this.lblLines.AutoSize = true;
            this.lblLines.Location = new System.Drawing.Point(12, 178);
            this.lblLines.Name = "lblLines";
            this.lblLines.Text = "Articulos de la orden";
            // 
            // btnAddOrderDetails
            // 
            this.btnAddOrderDetails.Location = new System.Drawing.Point(898, 171);
            this.btnAddOrderDetails.Name = "btnAddOrderDetails";
            this.btnAddOrderDetails.Size = new System.Drawing.Size(130, 24);
            this.btnAddOrderDetails.TabIndex = 5;
            this.btnAddOrderDetails.Text = "Agregar linea";
            this.btnAddOrderDetails.Click += new System.EventHandler(this.btnAddOrderDetails_Click);
            // 
            // gridOrderDetails
            // 
            this.gridOrderDetails.AllowUserToAddRows = false;
            this.gridOrderDetails.Location = new System.Drawing.Point(12, 200);
            this.gridOrderDetails.Name = "gridOrderDetails";
            this.gridOrderDetails.Size = new System.Drawing.Size(1016, 210);
            this.gridOrderDetails.TabIndex = 6;
            this.gridOrderDetails.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(12, 428);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Text = "Facturas del suplidor";
            // 
            // btnAddInvoice
            // 
            this.btnAddInvoice.Location = new System.Drawing.Point(758, 421);
            this.btnAddInvoice.Name = "btnAddInvoice";
            this.btnAddInvoice.Size = new System.Drawing.Size(130, 24);
            this.btnAddInvoice.TabIndex = 7;
            this.btnAddInvoice.Text = "Agregar factura";
            this.btnAddInvoice.Click += new System.EventHandler(this.btnAddInvoice_Click);
            // 
            // btnGuardarFactura
            // 
            this.btnGuardarFactura.Location = new System.Drawing.Point(898, 421);
            this.btnGuardarFactura.Name = "btnGuardarFactura";
            this.btnGuardarFactura.Size = new System.Drawing.Size(130, 24);
            this.btnGuardarFactura.TabIndex = 8;
            this.btnGuardarFactura.Text = "Guardar Facturas";
            this.btnGuardarFactura.Click += new System.EventHandler(this.btnGuardarFactura_Click);
            // 
            // gridInvoice
            // 
            this.gridInvoice.AllowUserToAddRows = false;
            this.gridInvoice.Location = new System.Drawing.Point(12, 450);
            this.gridInvoice.Name = "gridInvoice";
            this.gridInvoice.Size = new System.Drawing.Size(1016, 130);
            this.gridInvoice.TabIndex = 9;
            this.gridInvoice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.gridInvoice.SelectionChanged += new System.EventHandler(this.gridInvoice_SelectionChanged);
            // 
            // lblInvoiceLines
            // 
            this.lblInvoiceLines.AutoSize = true;
            this.lblInvoiceLines.Location = new System.Drawing.Point(12, 598);
            this.lblInvoiceLines.Name = "lblInvoiceLines";
            this.lblInvoiceLines.Text = "Articulos de la factura seleccionada";
            // 
            // btnAddInvoiceDetails
            // 
            this.btnAddInvoiceDetails.Location = new System.Drawing.Point(758, 591);
            this.btnAddInvoiceDetails.Name = "btnAddInvoiceDetails";
            this.btnAddInvoiceDetails.Size = new System.Drawing.Size(130, 24);
            this.btnAddInvoiceDetails.TabIndex = 10;
            this.btnAddInvoiceDetails.Text = "Agregar linea";
            this.btnAddInvoiceDetails.Click += new System.EventHandler(this.btnAddInvoiceDetails_Click);
            // 
            // btnGuardarDetalle
            // 
            this.btnGuardarDetalle.Location = new System.Drawing.Point(898, 591);
            this.btnGuardarDetalle.Name = "btnGuardarDetalle";
            this.btnGuardarDetalle.Size = new System.Drawing.Size(130, 24);
            this.btnGuardarDetalle.TabIndex = 11;
            this.btnGuardarDetalle.Text = "Guardar Articulos";
            this.btnGuardarDetalle.Click += new System.EventHandler(this.btnGuardarDetalle_Click);
            // 
            // gridInvoiceDetails
            // 
            this.gridInvoiceDetails.AllowUserToAddRows = false;
            this.gridInvoiceDetails.Location = new System.Drawing.Point(12, 620);
            this.gridInvoiceDetails.Name = "gridInvoiceDetails";
            this.gridInvoiceDetails.Size = new System.Drawing.Size(1016, 150);
            this.gridInvoiceDetails.TabIndex = 12;
            this.gridInvoiceDetails.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // frmOrderAndPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 784);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.lblVendorTitle);
            this.Controls.Add(this.lblVendor);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnAddOrder);
            this.Controls.Add(this.gridOrder);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.btnAddOrderDetails);
            this.Controls.Add(this.gridOrderDetails);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.btnAddInvoice);
            this.Controls.Add(this.btnGuardarFactura);
            this.Controls.Add(this.gridInvoice);
            this.Controls.Add(this.lblInvoiceLines);
            this.Controls.Add(this.btnAddInvoiceDetails);
            this.Controls.Add(this.btnGuardarDetalle);
            this.Controls.Add(this.gridInvoiceDetails);
            this.Name = "frmOrderAndPurchase";
            this.Text = "Orden de compra y sus facturas";
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoiceDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.TextBox txtOrder;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblVendorTitle;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnAddOrder;
        private System.Windows.Forms.DataGridView gridOrder;
        private System.Windows.Forms.Label lblLines;
        private System.Windows.Forms.Button btnAddOrderDetails;
        private System.Windows.Forms.DataGridView gridOrderDetails;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.Button btnAddInvoice;
        private System.Windows.Forms.Button btnGuardarFactura;
        private System.Windows.Forms.DataGridView gridInvoice;
        private System.Windows.Forms.Label lblInvoiceLines;
        private System.Windows.Forms.Button btnAddInvoiceDetails;
        private System.Windows.Forms.Button btnGuardarDetalle;
        private System.Windows.Forms.DataGridView gridInvoiceDetails;
    }
}
