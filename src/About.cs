/*
 * Shows a fixed-size dialog whose title and labels are filled from Application.ProductName and
 * ProductVersion at construction. OK is both accept and cancel button, so Enter, Escape and a
 * click all close it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ChartLyrics;

/// <summary>
/// Product name and version, from the assembly as Main titles itself
/// </summary>
public class About : Form {
    private Label lblProduct;
    private Label lblVersion;
    private Button cmdOk;

    public About() {
        this.InitializeComponent();
        this.Text = "About " + Application.ProductName;
        this.lblProduct.Text = Application.ProductName;
        this.lblVersion.Text = "Version " + Application.ProductVersion;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.lblProduct = new Label();
        this.lblVersion = new Label();
        this.cmdOk = new Button();
        this.SuspendLayout();
        // 
        // lblProduct
        // 
        this.lblProduct.AutoSize = true;
        this.lblProduct.Font = new Font("Consolas", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblProduct.Location = new Point(12, 15);
        this.lblProduct.Name = "lblProduct";
        this.lblProduct.TabIndex = 0;
        // 
        // lblVersion
        // 
        this.lblVersion.AutoSize = true;
        this.lblVersion.Location = new Point(12, 45);
        this.lblVersion.Name = "lblVersion";
        this.lblVersion.TabIndex = 1;
        // 
        // cmdOk
        // 
        this.cmdOk.DialogResult = DialogResult.OK;
        this.cmdOk.Location = new Point(192, 80);
        this.cmdOk.Name = "cmdOk";
        this.cmdOk.Size = new Size(100, 28);
        this.cmdOk.TabIndex = 2;
        this.cmdOk.Text = "OK";
        this.cmdOk.UseVisualStyleBackColor = true;
        // 
        // About
        // 
        this.AcceptButton = this.cmdOk;
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cmdOk;
        this.ClientSize = new Size(304, 120);
        this.Controls.Add(this.cmdOk);
        this.Controls.Add(this.lblVersion);
        this.Controls.Add(this.lblProduct);
        this.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "About";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
