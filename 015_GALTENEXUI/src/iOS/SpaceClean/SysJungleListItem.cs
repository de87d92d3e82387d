/*
 * Shows one cleanup category as an expandable row heading a list of SysJungleSubListItem children,
 * with a tri-state checkbox, a localized title and icon, a size label and a waiting spinner.
 * Checks flow both ways: a user click on this box pushes its state down to children that have a
 * size, and each child's CheckedChanged rolls their states back up into Checked, Unchecked or
 * Indeterminate here. The owner feeds sizes through ItemTotalSize while the spinner runs, then
 * calls Complete to end waiting for this row and its children.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZALRELIN.Device;

using GALTENEX.UI.Utils;

using WUL.Localization;

using CtrlLib = WUL.Ctrls;

namespace GALTENEX.UI.iOS.SpaceClean {

  [System.ComponentModel.ToolboxItem(true)]
  internal partial class SysJungleListItem : CtrlLib.GUserControl, ISysJungleItem {

    private bool isExpand;
    private bool checkboxVisible;
    private CleanKind curKind;
    private long itemTotalSize;
    private List<SysJungleSubListItem> children;
    /// <summary>
    /// Mirrors imgWaiting.Visible; ItemTotalSize reads this flag rather than the control to tell
    /// whether the row is still waiting.
    /// </summary>
    private bool imgWaitingVisible;

    /// <summary>
    /// Starts waiting, with the size label hidden and the spinner shown until a size or Complete
    /// arrives; the arrow stays hidden until AddChild gets a child.
    /// </summary>
    public SysJungleListItem( CleanKind curKind ) {
      this.InitializeComponent();
      this.curKind = curKind;
      this.btnDirection.Visible = false;
      this.children = new List<SysJungleSubListItem>();
      this.lkItemSize.Visible = false;
      WaitingImgVisible = true;
    }
    
    /// <summary>
    /// Reapplies the size text and the enable rule for a size that was set before the control
    /// loaded.
    /// </summary>
    protected override void OnLoad( EventArgs e ) {
      base.OnLoad( e );
      this.lkItemSize.Text = CommonNewUtil.GetFileSizeStr( this.ItemTotalSize );
      this.checkboxSelect.Enabled = itemTotalSize > 0;
    }

    /// <summary>
    /// Null and duplicate children are ignored; removing the handler before adding it keeps an
    /// earlier subscription from being doubled.
    /// </summary>
    public void AddChild( SysJungleSubListItem child ) {
      if( child != null && !this.children.Contains( child ) ) {
        this.children.Add( child );
        child.CheckedChanged -= new EventHandler( this.child_CheckedChanged );
        child.CheckedChanged += new EventHandler( this.child_CheckedChanged );
      }
      // Shows the arrow whenever any child exists, even if this call added nothing.
      if( this.children.Count > 0 )
        this.btnDirection.Visible = true;
    }

    /// <summary>
    /// Only children with a size count. Example: sizes 10, 0 and 5 with only the first checked give
    /// checkedCount 1 and actualCount 2, so Indeterminate; if no child has a size both counts are 0
    /// and the box goes Unchecked.
    /// </summary>
    private void child_CheckedChanged( object sender, EventArgs e ) {
      int checkedCount = 0, actualCount = 0;
      for( int i = 0; i < this.children.Count; i++ ) {
        SysJungleSubListItem curChild = this.children[ i ];
        if( curChild.ItemTotalSize > 0 ) {
          if( curChild.Checked )
            checkedCount++;
          actualCount++;
        }
      }
      // Detached while the state is set so the new state is not pushed back down to the children.
      this.checkboxSelect.CheckedChanged -= this.checkboxSelect_CheckedChanged;
      if( checkedCount == 0 )
        this.checkboxSelect.CheckState = CheckState.Unchecked;
      else if( checkedCount == actualCount )
        this.checkboxSelect.CheckState = CheckState.Checked;
      else
        this.checkboxSelect.CheckState = CheckState.Indeterminate;
      this.checkboxSelect.CheckedChanged += new EventHandler( this.checkboxSelect_CheckedChanged );
    }

    protected override void OnLoadLanguage( EventArgs e ) {
      base.OnLoadLanguage( e );
      this.UpdateControl();
    }

    /// <summary>
    /// A kind outside the four cases leaves title and icon skin empty; the constructor does not
    /// check the kind, only the Kind setter does.
    /// </summary>
    private void UpdateControl() {
      string title = string.Empty, skinName = string.Empty;
      switch( this.curKind ) {
        case CleanKind.Cache: {
          title = ML.GetText( "DR_CacheFiles_Title", "Cached files" );
          skinName = "SpaceCleanKindSmallIcons(0)";
        } break;
        case CleanKind.Temp: {
          title = ML.GetText( "DR_TempFiles_Title", "Temporary files" );
          skinName = "SpaceCleanKindSmallIcons(1)";
        } break;
        case CleanKind.Log: {
          title = ML.GetText( "DR_LogFiles_Title", "Log files" );
          skinName = "SpaceCleanKindSmallIcons(2)";
        } break;
        case CleanKind.Garbage: {
          title = ML.GetText( "DR_UseLessSystemFiles_Title", "Useless System files" );
          skinName = "SpaceCleanKindSmallIcons(3)";
        } break;
      }
      this.lbTitle.Text = title;
      this.imgIcon.SkinName = skinName;
    }

    public CleanKind Kind {
      get {
        return this.curKind;
      }
      // Rejects any kind UpdateControl cannot show, then refreshes title and icon at once.
      set {
        if( value != CleanKind.Cache
            && value != CleanKind.Temp
            && value != CleanKind.Log
            && value != CleanKind.Garbage )
          throw new ArgumentException( "kind isn't recognized." );
        this.curKind = value;
        this.UpdateControl();
      }
    }

    public bool Expanded {
      get {
        return this.isExpand;
      }
      // Switches the arrow skin and shows or hides every child to match.
      set {
        this.isExpand = value;
        this.btnDirection.BackgroundSkin = ( this.isExpand ? "ArrowButton(1)" : "ArrowButton" );
        foreach( SysJungleSubListItem curChild in this.children )
          curChild.Visible = this.isExpand;
      }
    }

    public bool Checked {
      get {
        return this.checkboxSelect.Checked;
      }
      // Detaching the handler makes this a silent set, so setting it from code does not push the
      // value to the children.
      set {
        this.checkboxSelect.CheckedChanged -= new EventHandler( this.checkboxSelect_CheckedChanged );
        this.checkboxSelect.Checked = value;
        this.checkboxSelect.CheckedChanged += new EventHandler( this.checkboxSelect_CheckedChanged );
      }
    }

    /// <summary>
    /// With isClean, a checked box is cleared only when the size is 0 and an unchecked one stays
    /// unchecked; otherwise the box is checked exactly when the size is above 0. Children then
    /// apply the same rule, and since their Checked setter raises no event, this box's tri-state is
    /// not recomputed here.
    /// </summary>
    public void Complete( bool isClean ) {
      this.WaitingImgVisible = false;
      this.lkItemSize.Visible = true;
      this.checkboxSelect.Enabled = itemTotalSize > 0;
      if( isClean ) {
        if( Checked )
          Checked = itemTotalSize > 0;
      }
      else
        Checked = itemTotalSize > 0;
      foreach( SysJungleSubListItem curChild in this.children )
        curChild.Complete( isClean );
    }

    public bool CheckboxEnable {
      get {
        return this.checkboxSelect.Enabled;
      }
      // A row with size 0 stays disabled whatever value is passed.
      set {
        this.checkboxSelect.Enabled = value && itemTotalSize > 0;
      }
    }

    public bool CheckboxVisible {
      get {
        return this.checkboxVisible;
      }
      set {
        this.checkboxVisible = value;
        this.checkboxSelect.Visible = value;
      }
    }

    public long ItemTotalSize {
      get {
        return this.itemTotalSize;
      }
      // The spinner stays up only while the size is 0. Example: spinner on and size 0 keeps the
      // label hidden; size 2048 shows the label and hides the spinner; a later size 0 still shows
      // the label, now reading the 0 size, because the spinner is already off.
      set {
        this.itemTotalSize = value;
        this.lkItemSize.Text = CommonNewUtil.GetFileSizeStr( this.itemTotalSize );
        this.lkItemSize.Visible = this.itemTotalSize > 0;
        if( WaitingImgVisible ) {
          WaitingImgVisible = itemTotalSize == 0;
        }
        else {
          this.lkItemSize.Visible = true;
        }
      }
    }

    private bool WaitingImgVisible {
      get {
        return this.imgWaitingVisible;
      }
      set {
        this.imgWaitingVisible = value;
        this.imgWaiting.Visible = value;
      }
    }

    /// <summary>
    /// Wired to the panel, both labels and the arrow; a row without children ignores clicks.
    /// </summary>
    private void pnlTop_MouseDown( object sender, MouseEventArgs e ) {
      if( this.children.Count > 0 ) {
        this.Expanded = !this.isExpand;
        foreach( SysJungleSubListItem item in children ) {
          item.Visible = this.Expanded;
        }
      }
    }

    /// <summary>
    /// Pushes the parent's state onto the sized children only. A child's Checked setter raises no
    /// CheckedChanged, so the parent is not recomputed on the way.
    /// </summary>
    private void checkboxSelect_CheckedChanged( object sender, EventArgs e ) {
      foreach( SysJungleSubListItem item in this.children ) {
        if( item.ItemTotalSize > 0 )
          item.Checked = this.checkboxSelect.Checked;
      }
    }
  }
}
