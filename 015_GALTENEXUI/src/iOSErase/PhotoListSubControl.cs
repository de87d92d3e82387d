/*
 * Shows one group of photos: a header bar with a date label or date combo box, a select-all
 * checkbox and a count label, above a thumbnail grid. Callers queue photos with AddPhoto, then
 * AddPhotos builds the item controls, resizes the control to fit them and can check them all.
 * Check state lives in two lists: checkedPhotos for this group, and allCheckedPhotos, which the
 * caller passes in and may share across groups. Each check path shown updates both lists together.
 * The item checkboxes, the header checkbox and an optional CheckboxDateListControl are kept in
 * step, and handlers are detached while code sets states so they don't fire again. RequestList
 * must run before SetComboBoxStatus, because the latter searches dateList.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX.UI.Utils;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOSErase
{
    [ToolboxItem(false)]
    public class PhotoListSubControl : GUserControl
    {
        /// <summary>
        /// DateTime.MinValue marks the undated group, which is labelled with
        /// MainConstant.OtherPhotoTypeStr instead of a date.
        /// </summary>
        private DateTime photoTime;
        /// <summary>
        /// Zero-based position of this group. When it is above 0 at construction, the label gets a
        /// one-based suffix, so index 1 shows "(2)".
        /// </summary>
        private int index;
        /// <summary>
        /// Null until SetComboBoxStatus; once set, it mirrors this group's header state, date index
        /// and count text.
        /// </summary>
        private CheckboxDateListControl checkedControl;
        /// <summary>
        /// Combo box entries set by RequestList; searched for DateTimeStr to find this group's
        /// position.
        /// </summary>
        private List<string> dateList;
        private List<IPhoto> checkedPhotos;

        /// <summary>
        /// Owned by the caller. Photos are added and removed here in step with checkedPhotos, so it
        /// can also hold checked photos from other groups.
        /// </summary>
        private List<IPhoto> allCheckedPhotos;

        /// <summary>
        /// Staging list, null until the first AddPhoto. AddPhotos enumerates it, so at least one
        /// AddPhoto must come first.
        /// </summary>
        private List<IPhoto> photos;

        private IContainer components;
        private GPanel pnlTop;
        private GLabel lbPhotoCount;
        private GPhotoView photoListView;
        private GCheckBox checkboxSelect;
        private GLabel lbMonth;
        private GPanel gPanel1;
        private GComboBox comboBoxDateSelect;

        public PhotoListSubControl(DateTime photoTime, List<IPhoto> allCheckedPhotos, int index)
        {
            InitializeComponent();

            this.photoTime = photoTime;
            this.index = index;

            // The first group (index 0) gets no numeric suffix.
            UpdateTimeText(index > 0);

            // AutoScaleDimensions is set to 96 in InitializeComponent, so both ratios are 1 and
            // thumbnails are 120 by 120.
            CommonNewUtil.SetPhotoViewThumbSize(photoListView, (int)(120 * AutoScaleDimensions.Width / 96), (int)(120 * AutoScaleDimensions.Height / 96));

            this.checkedPhotos = new List<IPhoto>();
            this.allCheckedPhotos = allCheckedPhotos;
        }

        /// <summary>
        /// The label text is also DateTimeStr, which is looked up in dateList, so the suffix added
        /// here must match the entries given to RequestList.
        /// </summary>
        public void UpdateTimeText(bool ShowIndex)
        {
            if (this.photoTime == DateTime.MinValue)
            {
                lbMonth.Text = MainConstant.OtherPhotoTypeStr;
            }
            else
            {
                lbMonth.Text = photoTime.ToString("yyyy-MM-dd");
            }
            if (ShowIndex)
            {
                this.lbMonth.Text += string.Format("({0})", (index + 1).ToString());
            }
        }

        /// <summary>
        /// Leaves photoListView null, so any later member that touches the view throws; only
        /// Dispose swallows that.
        /// </summary>
        public void DeletePhotos()
        {
            try
            {
                photoListView.Items.Clear();
                photoListView.ClearThumbQueue();
                photoListView.Dispose();
                photoListView = null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("<photo_clear> error:" + ex.Message);
            }
        }

        /// <summary>
        /// Called before the item is added to GControls. The first item therefore changes no height
        /// here, and each later one grows Height by one row step; for example, a 120-high item with
        /// no margin and IconSpacing 10 adds 130. UpdatePhotoViewHeight later replaces this with
        /// the exact height.
        /// </summary>
        private void UpdatingPhotoViewHeight(PhotoListItem item)
        {
            try
            {
                if (this.photoListView.GControls.Count == 0)
                {
                    var panelHeight = pnlTop.Height;
                    var itemHeight = item.Height;
                    var itemMargin = item.Margin.Vertical;
                    var lstPadding = photoListView.Padding.Vertical;
                }
                else
                {
                    this.Height += (item.Height + item.Margin.Vertical + photoListView.IconSpacing.Height);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("<SE_PP> Resizing PhotoListView Height Error: " + ex.Message);
            }
        }

        private void UpdatePhotoViewHeight()
        {
            try
            {
                int count = this.photoListView.GControls.Count;
                // A count of 1 uses the singular format string.
                if (count > 1)
                {
                    this.lbPhotoCount.Text = string.Format(MainConstant.AddPhotoCountStr, count);
                }
                else
                {
                    this.lbPhotoCount.Text = string.Format(MainConstant.AddSinglePhotoCountStr, count);
                }

                // With no items, the index is -1 and the exception is caught, which leaves the
                // height unchanged.
                var lastItem = this.photoListView.GControls[this.photoListView.GControls.Count - 1] as PhotoListItem;
                // The list fills the area below pnlTop, so its required height runs to the bottom
                // of the last item plus padding and margin. For example, last item bottom 270,
                // padding 10 and margin 0 give 280, so Height becomes 280 + 40 = 320.
                var lstHeight = lastItem.Bottom + photoListView.Padding.Bottom + lastItem.Margin.Bottom;
                if (photoListView.Height != lstHeight)
                {
                    this.Height = lstHeight + pnlTop.Height;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("<SE_PP> ReSize PhotoListView Height Error: " + ex.Message);
            }
        }

        public void AddPhoto(IPhoto photo)
        {
            if (this.photos == null)
            {
                this.photos = new List<IPhoto>();
            }
            this.photos.Add(photo);
        }

        public void AddPhotos(bool ownerChecked)
        {
            // BeginUpdate is paired with EndUpdate in finally, so an exception mid-loop still
            // resumes drawing.
            this.photoListView.BeginUpdate();
            int count = 0;
            try
            {
                foreach (var p in this.photos)
                {
                    count++;
                    var item = new PhotoListItem(p);
                    UpdatingPhotoViewHeight(item);
                    // Items are pre-checked before their handler is attached, so no
                    // item_CheckedChanged fires for this initial state.
                    if (ownerChecked)
                    {
                        item.Checked = true;
                        checkedPhotos.Add(item.Photo);
                        allCheckedPhotos.Add(item.Photo);
                    }                    

                    this.photoListView.GControls.Add(item);
                    item.CheckedChanged += new CheckStateChangedEventHandler(item_CheckedChanged);
                    // Lets the UI process messages every 10 items, so other handlers can run while
                    // the loop is still adding items.
                    if (count % 10 == 0)
                    {
                        Application.DoEvents();
                    }
                }
            }
            finally
            {
                this.photoListView.EndUpdate();
            }
            // Sets the header checkbox to checked when every item is checked.
            UpdateCheckBoxStatus();
            UpdatePhotoViewHeight();
        }

        public void InitControl(int width, Padding photoControlPadding, Size iconSpace)
        {
            this.Width = width;
            photoListView.Padding = photoControlPadding;
            photoListView.IconSpacing = iconSpace;
            // Header padding copies the list's left and right padding, so the header lines up with
            // the thumbnails.
            pnlTop.Padding = new Padding(photoControlPadding.Left, 0, photoControlPadding.Right, 0);
        }

        private void item_CheckedChanged(object sender, CheckStateChangedEventArgs e)
        {
            var item = sender as PhotoListItem;
            // Clicking the checkbox of a selected item applies its state to the whole selection;
            // the handler is detached on each other item so setting it doesn't re-enter here.
            if (this.photoListView.SelectedItems.Contains(item))
            {
                foreach (PhotoListItem i in this.photoListView.SelectedItems)
                {
                    if (i != item)
                    {
                        i.CheckedChanged -= new CheckStateChangedEventHandler(item_CheckedChanged);
                        i.Checked = item.Checked;
                        i.CheckedChanged += new CheckStateChangedEventHandler(item_CheckedChanged);
                    }
                    UpdateItemCheckState(i);
                }
            }
            else
            {
                UpdateItemCheckState(item);
            }
            UpdateCheckBoxStatus();
            UpdateCheckedControl();
            // Raised once per user change, after both lists, the header and the date control are
            // updated.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateItemCheckState(PhotoListItem item)
        {
            if (item != null)
            {
                if (item.Checked)
                {
                    // The Contains guard keeps the photo from being added twice to either list.
                    if (!checkedPhotos.Contains(item.Photo))
                    {
                        checkedPhotos.Add(item.Photo);
                        allCheckedPhotos.Add(item.Photo);
                    }
                }
                else
                {
                    checkedPhotos.Remove(item.Photo);
                    allCheckedPhotos.Remove(item.Photo);
                }
            }
        }

        private void UpdateCheckBoxStatus()
        {
            this.checkboxSelect.CheckedChanged -= new EventHandler(checkboxSelect_CheckedChanged);
            // Detaching first stops this assignment from running checkboxSelect_CheckedChanged,
            // which would rewrite every item. With zero items and zero checked, the header reads
            // checked.
            this.checkboxSelect.Checked = checkedPhotos.Count == this.photoListView.GControls.Count;
            this.checkboxSelect.CheckedChanged += new EventHandler(checkboxSelect_CheckedChanged);
        }

        private void UpdateCheckedControl()
        {
            if (checkedControl != null)
            {
                checkedControl.Checked = this.checkboxSelect.Checked;
                checkedControl.RelatedPhotoListControl = this;
                // Gives -1 when the label text is not in dateList.
                checkedControl.SelectedIndex = dateList.IndexOf(DateTimeStr);
                checkedControl.PhotoCountInfo = lbPhotoCount.Text;
            }
        }

        /// <summary>
        /// Sets the header and all items from outside without raising CheckedChanged. The Checked
        /// setter, by contrast, goes through the attached handler.
        /// </summary>
        public void UpdateCheckStatus(bool isChecked)
        {
            this.checkboxSelect.CheckedChanged -= new EventHandler(checkboxSelect_CheckedChanged);
            this.checkboxSelect.Checked = isChecked;
            UpdateCheckedControl();
            this.checkboxSelect.CheckedChanged += new EventHandler(checkboxSelect_CheckedChanged);
            UpdateItemsStatus();
        }

        public List<IPhoto> CheckedPhotos
        {
            get { return this.checkedPhotos; }
        }

        public event EventHandler CheckedChanged;

        private void checkboxSelect_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckedControl();
            UpdateItemsStatus();
            if (CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateItemsStatus()
        {
            // This group's photos are removed from the shared list before it is rebuilt, so
            // toggling the header doesn't add them twice.
            foreach (var c in checkedPhotos)
            {
                allCheckedPhotos.Remove(c);
            }
            checkedPhotos.Clear();
            this.photoListView.BeginUpdate();
            try
            {
                foreach (PhotoListItem item in this.photoListView.GControls)
                {
                    item.CheckedChanged -= new CheckStateChangedEventHandler(item_CheckedChanged);
                    item.Checked = this.checkboxSelect.Checked;
                    if (checkboxSelect.Checked)
                    {
                        checkedPhotos.Add(item.Photo);
                        allCheckedPhotos.Add(item.Photo);
                    }

                    item.CheckedChanged += new CheckStateChangedEventHandler(item_CheckedChanged);
                }
            }
            finally
            {
                this.photoListView.EndUpdate();
            }
        }

        private void photoListView_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on empty space clears the selection.
            var item = this.photoListView.GetItemAt(e.Location);
            if (item == null)
                this.photoListView.ClearSelected();
        }
        /// <summary>
        /// Counts item controls already built, not photos still queued by AddPhoto.
        /// </summary>
        public int PhotoCount
        {
            get { return this.photoListView.GControls.Count; }
        }
        public void RequestList(List<string> dateList)
        {
            this.comboBoxDateSelect.Items.Clear();
            this.dateList = dateList;
            this.comboBoxDateSelect.Items.AddRange(dateList.ToArray());
            PhotoDatePickerHelper.SetComboBoxDropDownHeight(this.comboBoxDateSelect);
            // Detached so setting this group's own index doesn't raise RequestMyShown.
            this.comboBoxDateSelect.SelectedIndexChanged -= new EventHandler(comboBoxDateSelect_SelectedIndexChanged);
            this.comboBoxDateSelect.SelectedIndex = dateList.IndexOf(DateTimeStr);
            this.comboBoxDateSelect.SelectedIndexChanged += new EventHandler(comboBoxDateSelect_SelectedIndexChanged);
        }
        public void SetComboBoxStatus(bool showCombobox, CheckboxDateListControl checkedControl)
        {
            this.checkedControl = checkedControl;
            this.comboBoxDateSelect.SelectedIndexChanged -= new EventHandler(comboBoxDateSelect_SelectedIndexChanged);
            this.comboBoxDateSelect.SelectedIndex = dateList.IndexOf(DateTimeStr);
            this.comboBoxDateSelect.SelectedIndexChanged += new EventHandler(comboBoxDateSelect_SelectedIndexChanged);
            // The combo box and the label share the same location and size, so exactly one of them
            // is shown.
            this.comboBoxDateSelect.Visible = showCombobox;
            this.lbMonth.Visible = !showCombobox;
            UpdateCheckedControl();
        }
        public delegate void UpdateShowingChildByIndexHandler(int index);
        public event UpdateShowingChildByIndexHandler RequestMyShown;
        /// <summary>
        /// Passes the position chosen in dateList, not this group's ListIndex. A negative index, as
        /// after clearing, is ignored.
        /// </summary>
        private void comboBoxDateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBoxDateSelect.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            if (RequestMyShown != null)
            {
                RequestMyShown(index);
            }
        }
        public int ListIndex
        {
            get { return this.index; }
        }
        /// <summary>
        /// Includes any "(n)" suffix added by UpdateTimeText.
        /// </summary>
        public string DateTimeStr
        {
            get { return this.lbMonth.Text; }
        }
        public bool Checked
        {
            get
            {
                return this.checkboxSelect.Checked;
            }
            set
            {
                this.checkboxSelect.Checked = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                // Wrapped in an empty catch, so it also runs after DeletePhotos has set
                // photoListView to null.
                this.photoListView.GControls.Clear();
            }
            catch { }
            
            base.Dispose(disposing);
        }

        private void photoListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every unselected item and flips the check of items already selected.
            // Pressing it once selects all items; pressing it again toggles their checks through
            // the still-attached item_CheckedChanged.
            if (e.KeyCode == Keys.A && (e.Modifiers & Keys.Control) == Keys.Control)
            {
                photoListView.BeginUpdate();
                try
                {
                    foreach (PhotoListItem ctrl in photoListView.GControls)
                    {
                        if (!ctrl.Selected)
                        {
                            ctrl.Selected = true;
                        }
                        else
                        {
                            ctrl.Checked = !ctrl.Checked;
                        }
                    }
                }
                finally
                {
                    photoListView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Builds the layout: a 40-pixel header docked at the top, with the photo grid filling the
        /// rest of an initial 214-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlTop = new GPanel();
            this.gPanel1 = new GPanel();
            this.lbPhotoCount = new GLabel();
            this.lbMonth = new GLabel();
            this.checkboxSelect = new GCheckBox();
            this.comboBoxDateSelect = new GComboBox();
            this.photoListView = new GPhotoView();
            this.pnlTop.SuspendLayout();
            this.gPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.GControls.Add(this.gPanel1);
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1030, 40);
            // 
            // gPanel1
            // 
            this.gPanel1.BackColor = Color.FromArgb(233, 233, 233);
            this.gPanel1.Dock = DockStyle.Fill;
            this.gPanel1.GControls.Add(this.lbPhotoCount);
            this.gPanel1.GControls.Add(this.lbMonth);
            this.gPanel1.GControls.Add(this.checkboxSelect);
            this.gPanel1.GControls.Add(this.comboBoxDateSelect);
            this.gPanel1.Location = new Point(0, 0);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new Size(1030, 40);
            // 
            // lbPhotoCount
            // 
            this.lbPhotoCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPhotoCount.Font = new Font("Tahoma", 9F);
            this.lbPhotoCount.ForeColor = Color.FromArgb(74, 74, 74);
            this.lbPhotoCount.Location = new Point(847, 10);
            this.lbPhotoCount.Name = "lbPhotoCount";
            this.lbPhotoCount.Size = new Size(179, 20);
            this.lbPhotoCount.Text = "0 photos";
            this.lbPhotoCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbMonth
            // 
            this.lbMonth.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lbMonth.ForeColor = Color.FromArgb(74, 74, 74);
            this.lbMonth.Location = new Point(24, 8);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new Size(112, 24);
            this.lbMonth.Text = "gLabel1";
            this.lbMonth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.Location = new Point(2, 12);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new Size(16, 16);
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.checkboxSelect_CheckedChanged);
            // 
            // comboBoxDateSelect
            // 
            this.comboBoxDateSelect.AutoSize = false;
            this.comboBoxDateSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDateSelect.Font = new Font("Tahoma", 10.5F);
            this.comboBoxDateSelect.ForeColor = Color.FromArgb(74, 74, 74);
            this.comboBoxDateSelect.Location = new Point(24, 8);
            this.comboBoxDateSelect.Name = "comboBoxDateSelect";
            this.comboBoxDateSelect.Size = new Size(112, 24);
            this.comboBoxDateSelect.TabStop = true;
            this.comboBoxDateSelect.Visible = false;
            this.comboBoxDateSelect.SelectedIndexChanged += new EventHandler(this.comboBoxDateSelect_SelectedIndexChanged);
            // 
            // photoListView
            // 
            this.photoListView.BackColor = Color.Transparent;
            this.photoListView.BorderSelect = true;
            this.photoListView.BorderStyle = BorderStyle.None;
            this.photoListView.CanClickRemoveSelection = false;
            this.photoListView.CheckBoxes = true;
            this.photoListView.Dock = DockStyle.Fill;
            this.photoListView.FrameSelectionBorderColor = Color.FromArgb(55, 133, 219);
            this.photoListView.FullLastColumnWidth = true;
            this.photoListView.GridLinesColor = Color.Empty;
            this.photoListView.HideLabels = true;
            this.photoListView.HighlightBackColor = Color.Transparent;
            this.photoListView.HighlightForeColor = Color.Transparent;
            this.photoListView.HighlightNoFocusBackColor = Color.Transparent;
            this.photoListView.HighlightNoFocusForeColor = Color.Transparent;
            this.photoListView.HotlightBackColor = Color.Transparent;
            this.photoListView.HotlightForeColor = Color.Transparent;
            this.photoListView.IconSpacing = new Size(10, 10);
            this.photoListView.Location = new Point(0, 40);
            this.photoListView.Name = "photoListView";
            this.photoListView.OutlineColor = Color.Empty;
            this.photoListView.Padding = new Padding(10);
            this.photoListView.SelectionMode = SelectionMode.MultiExtended;
            this.photoListView.Size = new Size(1030, 174);
            this.photoListView.SizeMode = GPhotoSizeMode.ZoomFit;
            this.photoListView.TabStop = true;
            this.photoListView.ThumbnailSize = WUL.Forms.ThumbnailSize.Large;
            this.photoListView.MouseDown += new MouseEventHandler(this.photoListView_MouseDown);
            this.photoListView.KeyDown += new KeyEventHandler(this.photoListView_KeyDown);
            // 
            // PhotoListSubControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlTop);
            this.GControls.Add(this.photoListView);
            this.Margin = new Padding(0);
            this.Name = "PhotoListSubControl";
            this.Size = new Size(1030, 214);
            this.pnlTop.ResumeLayout(false);
            this.gPanel1.ResumeLayout(false);
            this.gPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Sizes a combo box drop-down to its item count.
    /// </summary>
    public class PhotoDatePickerHelper
    {
        public static void SetComboBoxDropDownHeight(GComboBox comboBox)
        {
            if (comboBox == null) return;
            // The drop-down is only ever enlarged, and capped at 300. For example, 20 items of
            // height 18 give 365, cut to 300; 3 items give 59, which is applied only if it exceeds
            // the current DropDownHeight.
            int height = comboBox.Items.Count * comboBox.ItemHeight + 5;
            if (height > comboBox.DropDownHeight)
            {
                if (height > 300)
                {
                    height = 300;
                }
                comboBox.DropDownHeight = height;
            }
        }
    }
}
