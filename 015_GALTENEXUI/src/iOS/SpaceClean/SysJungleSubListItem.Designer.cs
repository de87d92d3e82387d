namespace GALTENEX.UI.iOS.SpaceClean {

  partial class SysJungleSubListItem {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing ) {
      if( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.pnlTopBkg = new WUL.Ctrls.GPanel();
      this.checkboxSelect = new WUL.Ctrls.GCheckBox();
      this.lbTitle = new WUL.Ctrls.GLinkLabel();
      this.imgIcon = new WUL.Ctrls.GImage();
      this.lbStatus = new WUL.Ctrls.GLabel();
      this.imgWaiting = new WUL.Ctrls.GImage();
      this.pnlTopBkg.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.imgIcon ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.imgWaiting ) ).BeginInit();
      this.SuspendLayout();
      // 
      // pnlTopBkg
      // 
      this.pnlTopBkg.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.pnlTopBkg.BackColor = System.Drawing.Color.Transparent;
      this.pnlTopBkg.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlTopBkg.GControls.Add( this.checkboxSelect );
      this.pnlTopBkg.GControls.Add( this.lbTitle );
      this.pnlTopBkg.GControls.Add( this.imgIcon );
      this.pnlTopBkg.GControls.Add( this.lbStatus );
      this.pnlTopBkg.GControls.Add( this.imgWaiting );
      this.pnlTopBkg.Location = new System.Drawing.Point( 0, 0 );
      this.pnlTopBkg.Name = "pnlTopBkg";
      this.pnlTopBkg.Size = new System.Drawing.Size( 900, 48 );
      // 
      // checkboxSelect
      // 
      this.checkboxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
      this.checkboxSelect.Location = new System.Drawing.Point( 32, 16 );
      this.checkboxSelect.Name = "checkboxSelect";
      this.checkboxSelect.Size = new System.Drawing.Size( 16, 16 );
      this.checkboxSelect.Spacing = 0;
      this.checkboxSelect.TabStop = true;
      this.checkboxSelect.CheckedChanged += new System.EventHandler( this.checkboxSelect_CheckedChanged );
      // 
      // lbTitle
      // 
      this.lbTitle.ActiveLinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.AutoEllipsis = true;
      this.lbTitle.DisabledLinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.Font = new System.Drawing.Font( "Tahoma", 9F );
      this.lbTitle.ForeColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lbTitle.LinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.Location = new System.Drawing.Point( 104, 3 );
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size( 419, 42 );
      this.lbTitle.TabStop = true;
      this.lbTitle.Text = "system jungles";
      this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbTitle.VisitedLinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.WordWrap = false;
      // 
      // imgIcon
      // 
      this.imgIcon.Location = new System.Drawing.Point( 64, 12 );
      this.imgIcon.Name = "imgIcon";
      this.imgIcon.Size = new System.Drawing.Size( 24, 24 );
      this.imgIcon.SkinName = "SpaceCleanSubKindIcons(4)";
      this.imgIcon.TabIndex = 1;
      // 
      // lbStatus
      // 
      this.lbStatus.AutoEllipsis = true;
      this.lbStatus.EllipsisPosition = WUL.Ctrls.EllipsisPosition.Middle;
      this.lbStatus.Font = new System.Drawing.Font( "Tahoma", 9F );
      this.lbStatus.ForeColor = System.Drawing.Color.FromArgb( 255, 120, 0 );
      this.lbStatus.Location = new System.Drawing.Point( 692, 4 );
      this.lbStatus.Name = "lbStatus";
      this.lbStatus.Size = new System.Drawing.Size( 159, 40 );
      this.lbStatus.TabIndex = 11;
      this.lbStatus.Text = "120MB";
      this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbStatus.UseCompatibleTextRendering = true;
      // 
      // imgWaiting
      // 
      this.imgWaiting.Location = new System.Drawing.Point( 819, 8 );
      this.imgWaiting.Name = "imgWaiting";
      this.imgWaiting.Size = new System.Drawing.Size( 32, 32 );
      this.imgWaiting.SkinName = "WaitAnimateImg";
      this.imgWaiting.TabIndex = 12;
      // 
      // SysJungleSubListItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.GControls.Add( this.pnlTopBkg );
      this.Margin = new System.Windows.Forms.Padding( 0 );
      this.Name = "SysJungleSubListItem";
      this.Size = new System.Drawing.Size( 900, 48 );
      this.pnlTopBkg.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this.imgIcon ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.imgWaiting ) ).EndInit();
      this.ResumeLayout( false );
    }

    private WUL.Ctrls.GPanel pnlTopBkg;
    private WUL.Ctrls.GCheckBox checkboxSelect;
    private WUL.Ctrls.GLinkLabel lbTitle;
    private WUL.Ctrls.GImage imgIcon;
    private WUL.Ctrls.GLabel lbStatus;
    private WUL.Ctrls.GImage imgWaiting;
  }
}
