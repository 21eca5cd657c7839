/*
 * Dialog that shows the lyric service address from ChartLyricEngine.ServiceUrl in a read-only box,
 * so it can be selected and copied but not edited; OK is both accept and cancel button.
 */
using System.Drawing;
using System.Windows.Forms;
using ChartLyricsLibrary;

namespace ChartLyrics;

/// <summary>
/// Tells the user where to get help: the lyric service in use
/// </summary>
public class Support : Form {
    private Label lblSupport;
    private TextBox txtServiceUrl;
    private Button cmdOk;

    public Support() {
        this.InitializeComponent();
        this.Text = Application.ProductName + " - Support";
        // A missing LyricServiceUrl setting yields null here, which leaves the box empty.
        this.txtServiceUrl.Text = ChartLyricEngine.ServiceUrl;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.lblSupport = new Label();
        this.txtServiceUrl = new TextBox();
        this.cmdOk = new Button();
        this.SuspendLayout();
        // 
        // lblSupport
        // 
        this.lblSupport.Location = new Point(12, 12);
        this.lblSupport.Name = "lblSupport";
        this.lblSupport.Size = new Size(360, 36);
        this.lblSupport.TabIndex = 0;
        this.lblSupport.Text = "For help with the lyrics, their search and corrections, ask the lyric service in use:";
        // 
        // txtServiceUrl
        // 
        this.txtServiceUrl.Location = new Point(15, 52);
        this.txtServiceUrl.Name = "txtServiceUrl";
        this.txtServiceUrl.ReadOnly = true;
        this.txtServiceUrl.Size = new Size(357, 23);
        this.txtServiceUrl.TabIndex = 1;
        // 
        // cmdOk
        // 
        this.cmdOk.DialogResult = DialogResult.OK;
        this.cmdOk.Location = new Point(272, 86);
        this.cmdOk.Name = "cmdOk";
        this.cmdOk.Size = new Size(100, 28);
        this.cmdOk.TabIndex = 2;
        this.cmdOk.Text = "OK";
        this.cmdOk.UseVisualStyleBackColor = true;
        // 
        // Support
        // 
        this.AcceptButton = this.cmdOk;
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cmdOk;
        this.ClientSize = new Size(384, 126);
        this.Controls.Add(this.cmdOk);
        this.Controls.Add(this.txtServiceUrl);
        this.Controls.Add(this.lblSupport);
        this.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Support";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
