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
            this.gridOrder = new System.Windows.Forms.DataGridView();
            this.lblLines = new System.Windows.Forms.Label();
            this.gridOrderDetails = new System.Windows.Forms.DataGridView();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.btnGuardarFactura = new System.Windows.Forms.Button();
            this.gridInvoice = new System.Windows.Forms.DataGridView();
            this.lblInvoiceLines = new System.Windows.Forms.Label();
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
            this.lblHeader.Location = new System.Drawing.Point(12, 48);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "Orden de compra";
            // 
            // gridOrder
            // 
            this.gridOrder.Location = new System.Drawing.Point(12, 66);
            this.gridOrder.Name = "gridOrder";
            this.gridOrder.Size = new System.Drawing.Size(1016, 90);
            this.gridOrder.TabIndex = 3;
            // 
            // lblLines
            // 
            this.lblLines.AutoSize = true;
            this.lblLines.Location = new System.Drawing.Point(12, 168);
            this.lblLines.Name = "lblLines";
            this.lblLines.Text = "Articulos de la orden";
            // 
            // gridOrderDetails
            // 
            this.gridOrderDetails.Location = new System.Drawing.Point(12, 186);
            this.gridOrderDetails.Name = "gridOrderDetails";
            this.gridOrderDetails.Size = new System.Drawing.Size(1016, 220);
            this.gridOrderDetails.TabIndex = 4;
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(12, 424);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Text = "Facturas del suplidor";
            // 
            // btnGuardarFactura
            // 
            this.btnGuardarFactura.Location = new System.Drawing.Point(898, 417);
            this.btnGuardarFactura.Name = "btnGuardarFactura";
            this.btnGuardarFactura.Size = new System.Drawing.Size(130, 24);
            this.btnGuardarFactura.TabIndex = 5;
            this.btnGuardarFactura.Text = "Guardar Facturas";
            this.btnGuardarFactura.Click += new System.EventHandler(this.btnGuardarFactura_Click);
            // 
            // gridInvoice
            // 
            this.gridInvoice.Location = new System.Drawing.Point(12, 446);
            this.gridInvoice.Name = "gridInvoice";
            this.gridInvoice.Size = new System.Drawing.Size(1016, 130);
            this.gridInvoice.TabIndex = 6;
            this.gridInvoice.SelectionChanged += new System.EventHandler(this.gridInvoice_SelectionChanged);
            // 
            // lblInvoiceLines
            // 
            this.lblInvoiceLines.AutoSize = true;
            this.lblInvoiceLines.Location = new System.Drawing.Point(12, 594);
            this.lblInvoiceLines.Name = "lblInvoiceLines";
            this.lblInvoiceLines.Text = "Articulos de la factura seleccionada";
            // 
            // btnGuardarDetalle
            // 
            this.btnGuardarDetalle.Location = new System.Drawing.Point(898, 587);
            this.btnGuardarDetalle.Name = "btnGuardarDetalle";
            this.btnGuardarDetalle.Size = new System.Drawing.Size(130, 24);
            this.btnGuardarDetalle.TabIndex = 7;
            this.btnGuardarDetalle.Text = "Guardar Articulos";
            this.btnGuardarDetalle.Click += new System.EventHandler(this.btnGuardarDetalle_Click);
            // 
            // gridInvoiceDetails
            // 
            this.gridInvoiceDetails.Location = new System.Drawing.Point(12, 616);
            this.gridInvoiceDetails.Name = "gridInvoiceDetails";
            this.gridInvoiceDetails.Size = new System.Drawing.Size(1016, 150);
            this.gridInvoiceDetails.TabIndex = 8;
            // 
            // frmOrderAndPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 780);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.lblVendorTitle);
            this.Controls.Add(this.lblVendor);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.gridOrder);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.gridOrderDetails);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.btnGuardarFactura);
            this.Controls.Add(this.gridInvoice);
            this.Controls.Add(this.lblInvoiceLines);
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
        private System.Windows.Forms.DataGridView gridOrder;
        private System.Windows.Forms.Label lblLines;
        private System.Windows.Forms.DataGridView gridOrderDetails;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.Button btnGuardarFactura;
        private System.Windows.Forms.DataGridView gridInvoice;
        private System.Windows.Forms.Label lblInvoiceLines;
        private System.Windows.Forms.Button btnGuardarDetalle;
        private System.Windows.Forms.DataGridView gridInvoiceDetails;
    }
}
