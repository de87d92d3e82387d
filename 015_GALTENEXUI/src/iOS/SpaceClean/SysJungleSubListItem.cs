/*
 * Shows one sub-category row under a SysJungleListItem, with its own checkbox, a title chosen by
 * CleanKind, a size status label and a waiting spinner. User clicks on the box are re-raised as
 * CheckedChanged, which the parent uses to recompute its tri-state, while the Checked setter
 * changes the box without raising it. ItemTotalSize and Complete drive the same waiting-to-result
 * switch as the parent row.
 */
using System;
using System.Windows.Forms;

using GALTENEX.UI.Utils;

using WUL.Localization;

using CtrlLib = WUL.Ctrls;

namespace GALTENEX.UI.iOS.SpaceClean {

  [System.ComponentModel.ToolboxItem( false )]
  internal partial class SysJungleSubListItem : CtrlLib.GUserControl, ISysJungleItem {

    /// <summary>
    /// Starts waiting, with the status hidden and the spinner shown until a size arrives or
    /// Complete runs.
    /// </summary>
    public SysJungleSubListItem( ZALRELIN.Device.CleanKind jungleKind ) {
      this.InitializeComponent();
      curKind = jungleKind;
      this.lbStatus.Visible = false;
      WaitingImgVisible = true;
    }

    /// <summary>
    /// Only the three listed kinds get a title; any other keeps the designer text, and a later Kind
    /// change shows only after the next language load.
    /// </summary>
    protected override void OnLoadLanguage( EventArgs e ) {
      base.OnLoadLanguage( e );
      switch( this.curKind ) {
        case ZALRELIN.Device.CleanKind.PhotoVideo: {
          this.lbTitle.Text = ML.GetText( "DF_PhotoVideoCache_Title", "Photo/Video  Cache files" );
        } break;
        case ZALRELIN.Device.CleanKind.Media: {
          this.lbTitle.Text = ML.GetText( "DF_iTunesMediaSync_Title", "iTunes Media Cache files" );
        } break;
        case ZALRELIN.Device.CleanKind.PhotoCache: {
          this.lbTitle.Text = ML.GetText( "DF_iTunesPhotoSync_Title", "iTunes Photos Cache files" );
        } break;
      }
    }

    protected override void OnLoad( EventArgs e ) {
      base.OnLoad( e );
      this.lbStatus.Text = CommonNewUtil.GetFileSizeStr( ItemTotalSize );
      this.checkboxSelect.Enabled = itemTotalSize > 0;
    }

    /// <summary>
    /// Same rule as the parent's Complete: with isClean only a checked box with size 0 is cleared,
    /// otherwise the box is checked exactly when the size is above 0; enabling follows the size.
    /// </summary>
    public void Complete( bool isClean ) {
      this.WaitingImgVisible = false;
      this.lbStatus.Visible = true;
      if( isClean ) {
        if( Checked )
          Checked = ItemTotalSize > 0;
      }
      else
        Checked = ItemTotalSize > 0;
      this.checkboxSelect.Enabled = itemTotalSize > 0;
    }

    public bool Checked {
      get {
        return this.checkboxSelect.Checked;
      }
      // Silent set: no CheckedChanged reaches the parent, so the parent's tri-state is left as it
      // was.
      set {
        this.checkboxSelect.CheckedChanged -= new EventHandler( this.checkboxSelect_CheckedChanged );
        this.checkboxSelect.Checked = value;
        this.checkboxSelect.CheckedChanged += new EventHandler( this.checkboxSelect_CheckedChanged );
      }
    }

    public long ItemTotalSize {
      get {
        return this.itemTotalSize;
      }
      // The status shows for a positive size, the spinner stays only while the size is 0, and once
      // the spinner is off the status always shows.
      set {
        this.itemTotalSize = value;
        this.lbStatus.Text = CommonNewUtil.GetFileSizeStr( this.itemTotalSize );
        this.lbStatus.Visible = this.itemTotalSize > 0;
        if( WaitingImgVisible ) {
          WaitingImgVisible = itemTotalSize == 0;
        }
        else {
          this.lbStatus.Visible = true;
        }
      }
    }

    public bool CheckboxEnable {
      get {
        return this.checkboxSelect.Enabled;
      }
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

    private bool WaitingImgVisible {
      get {
        return this.imgWaitingVisible;
      }
      set {
        this.imgWaitingVisible = value;
        this.imgWaiting.Visible = value;
      }
    }

    private ZALRELIN.Device.CleanKind curKind;

    public ZALRELIN.Device.CleanKind Kind {
      get {
        return this.curKind;
      }
      set {
        this.curKind = value;
      }
    }

    public event EventHandler CheckedChanged;

    private long itemTotalSize;
    private bool checkboxVisible;
    private bool imgWaitingVisible;

    /// <summary>
    /// Re-raises the box's change with the checkbox, not this row, as sender.
    /// </summary>
    private void checkboxSelect_CheckedChanged( object sender, EventArgs e )
    {
      EventHandler handler = CheckedChanged;
      if (handler != null) handler(sender, e);
    }
  }
}
