namespace GALTENEX.UI.iOS.SpaceClean {

  partial class SysJungleListItem {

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
      this.lkItemSize = new WUL.Ctrls.GLinkLabel();
      this.lbTitle = new WUL.Ctrls.GLinkLabel();
      this.btnDirection = new WUL.Ctrls.GButton();
      this.imgIcon = new WUL.Ctrls.GImage();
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
      this.pnlTopBkg.GControls.Add( this.lkItemSize );
      this.pnlTopBkg.GControls.Add( this.lbTitle );
      this.pnlTopBkg.GControls.Add( this.btnDirection );
      this.pnlTopBkg.GControls.Add( this.imgIcon );
      this.pnlTopBkg.GControls.Add( this.imgWaiting );
      this.pnlTopBkg.Location = new System.Drawing.Point( 0, 0 );
      this.pnlTopBkg.Name = "pnlTopBkg";
      this.pnlTopBkg.Size = new System.Drawing.Size( 900, 56 );
      this.pnlTopBkg.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pnlTop_MouseDown );
      // 
      // checkboxSelect
      // 
      this.checkboxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
      this.checkboxSelect.Location = new System.Drawing.Point( 0, 20 );
      this.checkboxSelect.Name = "checkboxSelect";
      this.checkboxSelect.Size = new System.Drawing.Size( 16, 16 );
      this.checkboxSelect.Spacing = 0;
      this.checkboxSelect.TabStop = true;
      this.checkboxSelect.CheckedChanged += new System.EventHandler( this.checkboxSelect_CheckedChanged );
      // 
      // lkItemSize
      // 
      this.lkItemSize.ActiveLinkColor = System.Drawing.Color.FromArgb( 255, 120, 0 );
      this.lkItemSize.AutoEllipsis = true;
      this.lkItemSize.DisabledLinkColor = System.Drawing.Color.FromArgb( 255, 120, 0 );
      this.lkItemSize.Font = new System.Drawing.Font( "Tahoma", 10.5F );
      this.lkItemSize.ForeColor = System.Drawing.Color.FromArgb( 255, 120, 0 );
      this.lkItemSize.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lkItemSize.LinkColor = System.Drawing.Color.FromArgb( 255, 120, 0 );
      this.lkItemSize.Location = new System.Drawing.Point( 692, 8 );
      this.lkItemSize.Name = "lkItemSize";
      this.lkItemSize.Size = new System.Drawing.Size( 159, 40 );
      this.lkItemSize.TabStop = true;
      this.lkItemSize.Text = "0MB";
      this.lkItemSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lkItemSize.VisitedLinkColor = System.Drawing.Color.FromArgb( 255, 120, 0 );
      this.lkItemSize.WordWrap = false;
      this.lkItemSize.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pnlTop_MouseDown );
      // 
      // lbTitle
      // 
      this.lbTitle.ActiveLinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.AutoEllipsis = true;
      this.lbTitle.DisabledLinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.Font = new System.Drawing.Font( "Tahoma", 10.5F, System.Drawing.FontStyle.Bold );
      this.lbTitle.ForeColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lbTitle.LinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.Location = new System.Drawing.Point( 88, 7 );
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size( 419, 42 );
      this.lbTitle.TabStop = true;
      this.lbTitle.Text = "system jungles";
      this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbTitle.VisitedLinkColor = System.Drawing.Color.FromArgb( 90, 90, 90 );
      this.lbTitle.WordWrap = false;
      this.lbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pnlTop_MouseDown );
      // 
      // btnDirection
      // 
      this.btnDirection.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btnDirection.BackgroundSkin = "ArrowButton";
      this.btnDirection.Location = new System.Drawing.Point( 883, 20 );
      this.btnDirection.Name = "btnDirection";
      this.btnDirection.Size = new System.Drawing.Size( 16, 16 );
      this.btnDirection.Visible = false;
      this.btnDirection.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pnlTop_MouseDown );
      // 
      // imgIcon
      // 
      this.imgIcon.Location = new System.Drawing.Point( 32, 12 );
      this.imgIcon.Name = "imgIcon";
      this.imgIcon.Size = new System.Drawing.Size( 32, 32 );
      this.imgIcon.TabIndex = 1;
      // 
      // imgWaiting
      // 
      this.imgWaiting.Location = new System.Drawing.Point( 819, 12 );
      this.imgWaiting.Name = "imgWaiting";
      this.imgWaiting.Size = new System.Drawing.Size( 32, 32 );
      this.imgWaiting.SkinName = "WaitAnimateImg";
      this.imgWaiting.TabIndex = 2;
      // 
      // SysJungleListItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.GControls.Add( this.pnlTopBkg );
      this.Margin = new System.Windows.Forms.Padding( 0 );
      this.Name = "SysJungleListItem";
      this.Size = new System.Drawing.Size( 900, 56 );
      this.pnlTopBkg.ResumeLayout( false );
      this.pnlTopBkg.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.imgIcon ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.imgWaiting ) ).EndInit();
      this.ResumeLayout( false );
    }

    private WUL.Ctrls.GPanel pnlTopBkg;
    private WUL.Ctrls.GCheckBox checkboxSelect;
    private WUL.Ctrls.GButton btnDirection;
    private WUL.Ctrls.GLinkLabel lbTitle;
    private WUL.Ctrls.GImage imgIcon;
    private WUL.Ctrls.GLinkLabel lkItemSize;
    private WUL.Ctrls.GImage imgWaiting;
  }
}
