/*
 * Error dialog filled from one exception at construction: the bold label takes its Message, and
 * the read-only, unwrapped, scrolling box takes ToString(). Close is both accept and cancel
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChartLyrics;

/// <summary>
/// Shows what went wrong in a failed call: the message and the details of the exception
/// </summary>
public class BugHandler : Form {
    private Label lblMessage;
    private TextBox txtDetails;
    private Button cmdClose;

    public BugHandler(Exception ex) {
        this.InitializeComponent();
        this.Text = Application.ProductName + " - Error";
        this.lblMessage.Text = ex.Message;
        // ToString adds the type name, the stack trace and any inner exceptions, so a wrapped
        // WebException is still named here.
        this.txtDetails.Text = ex.ToString();
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.lblMessage = new Label();
        this.txtDetails = new TextBox();
        this.cmdClose = new Button();
        this.SuspendLayout();
        // 
        // lblMessage
        // 
        this.lblMessage.Font = new Font("Consolas", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblMessage.Location = new Point(12, 12);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new Size(460, 45);
        this.lblMessage.TabIndex = 0;
        // 
        // txtDetails
        // 
        this.txtDetails.Location = new Point(15, 60);
        this.txtDetails.Multiline = true;
        this.txtDetails.Name = "txtDetails";
        this.txtDetails.ReadOnly = true;
        this.txtDetails.ScrollBars = ScrollBars.Both;
        this.txtDetails.Size = new Size(457, 160);
        this.txtDetails.TabIndex = 2;
        this.txtDetails.WordWrap = false;
        // 
        // cmdClose
        // 
        this.cmdClose.DialogResult = DialogResult.OK;
        this.cmdClose.Location = new Point(372, 228);
        this.cmdClose.Name = "cmdClose";
        this.cmdClose.Size = new Size(100, 28);
        this.cmdClose.TabIndex = 1;
        this.cmdClose.Text = "Close";
        this.cmdClose.UseVisualStyleBackColor = true;
        // 
        // BugHandler
        // 
        this.AcceptButton = this.cmdClose;
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cmdClose;
        this.ClientSize = new Size(484, 268);
        this.Controls.Add(this.cmdClose);
        this.Controls.Add(this.txtDetails);
        this.Controls.Add(this.lblMessage);
        this.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BugHandler";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
