/*
 * Edits the stored e-mail address: the constructor loads it from ToolsService.OptionsManager, and
 * only the OK click writes the box back, trimmed. Cancel and Escape close without writing, so the
 * stored value stays as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ChartLyrics.Utility;

namespace ChartLyrics;

/// <summary>
/// Options: the e-mail address sent with a corrected lyric. OK saves it, Cancel leaves it.
/// </summary>
public class Options : Form {
    private Label lblEmailAddress;
    private TextBox txtEmailAddress;
    private Button cmdOk;
    private Button cmdCancel;

    public Options() {
        this.InitializeComponent();
        this.Text = Application.ProductName + " - Options";
        this.txtEmailAddress.Text = ToolsService.OptionsManager.EmailAddress;
    }

    private void cmdOk_Click(object sender, EventArgs e) {
        // An all-blank box is stored as an empty string, which the store reads back as not set.
        ToolsService.OptionsManager.EmailAddress = this.txtEmailAddress.Text.Trim();
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.lblEmailAddress = new Label();
        this.txtEmailAddress = new TextBox();
        this.cmdOk = new Button();
        this.cmdCancel = new Button();
        this.SuspendLayout();
        // 
        // lblEmailAddress
        // 
        this.lblEmailAddress.AutoSize = true;
        this.lblEmailAddress.Font = new Font("Consolas", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblEmailAddress.Location = new Point(12, 18);
        this.lblEmailAddress.Name = "lblEmailAddress";
        this.lblEmailAddress.TabIndex = 0;
        this.lblEmailAddress.Text = "E-mail:";
        // 
        // txtEmailAddress
        // 
        this.txtEmailAddress.Location = new Point(87, 15);
        this.txtEmailAddress.Name = "txtEmailAddress";
        this.txtEmailAddress.Size = new Size(285, 23);
        this.txtEmailAddress.TabIndex = 1;
        // 
        // cmdOk
        // 
        this.cmdOk.DialogResult = DialogResult.OK;
        this.cmdOk.Location = new Point(166, 52);
        this.cmdOk.Name = "cmdOk";
        this.cmdOk.Size = new Size(100, 28);
        this.cmdOk.TabIndex = 2;
        this.cmdOk.Text = "OK";
        this.cmdOk.UseVisualStyleBackColor = true;
        this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
        // 
        // cmdCancel
        // 
        this.cmdCancel.DialogResult = DialogResult.Cancel;
        this.cmdCancel.Location = new Point(272, 52);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new Size(100, 28);
        this.cmdCancel.TabIndex = 3;
        this.cmdCancel.Text = "Cancel";
        this.cmdCancel.UseVisualStyleBackColor = true;
        // 
        // Options
        // 
        this.AcceptButton = this.cmdOk;
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new Size(384, 92);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOk);
        this.Controls.Add(this.txtEmailAddress);
        this.Controls.Add(this.lblEmailAddress);
        this.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Options";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
