/*
 * Shows a list of photos in a wizard page, newest first, grouped by local day into
 * PhotoListSubControl blocks inside a flow panel, with at most 888 photos per block and undated
 * photos in trailing blocks. Every block shares one allCheckedPhotos list, whose count drives the
 * owner's three-state check; a change on the owner is pushed back down to every block, with the
 * handlers detached around each write so the two directions don't loop. LoadData must run before
 * scrolling or date picking work: it records each block's scroll position in controlIndexTopDic,
 * which maps a scroll offset to the block that gets the floating date combobox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX.UI.iOSErase;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    partial class PhotoWizardPage : GWizardPage, IBRWizardPage
    {
        private PrivacyKindListItem owner;
        /// <summary>
        /// The same list instance the caller passed in, so the in-place sort in LoadData also
        /// reorders the caller's list.
        /// </summary>
        private List<ZALRELIN.Device.IPhoto> photoList;
        /// <summary>
        /// One instance is handed to every sub-control; the page reads its count for the owner's
        /// state and its items for DeletingPhotoPath.
        /// </summary>
        private List<ZALRELIN.Device.IPhoto> allCheckedPhotos;
        /// <summary>
        /// Caps a block's size: a day with 2000 photos becomes blocks of 888, 888 and 224 with
        /// ListIndex 0, 1 and 2.
        /// </summary>
        private const int ShowCountPerView = 888;
        private List<string> yearmonthList;
        /// <summary>
        /// Maps a block's index in the panel to the vertical scroll offset that counts as reaching
        /// it.
        /// </summary>
        private Dictionary<int, int> controlIndexTopDic;
        /// <summary>
        /// Lets AddLastSpacePanel ignore resize events that arrive before LoadData has finished.
        /// </summary>
        private bool isLoaded;

        public PhotoWizardPage(PrivacyKindListItem owner, List<ZALRELIN.Device.IPhoto> photoList)
        {
            InitializeComponent();
            this.owner = owner;
            allCheckedPhotos = new List<ZALRELIN.Device.IPhoto>();
            this.photoList = photoList;
            owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            // Scrollbars stay hidden until the mouse enters the list.
            photoListControl.ScrollBars = GScrollBars.None;
            isLoaded = false;
            // Taken once here, so later changes to the list's length are not reflected.
            TotalCount = photoList.Count;
        }

        void owner_CheckedChanged(object sender, EventArgs e)
        {
            // Emptied before the blocks take the new state, so entries from before the owner's
            // change are not kept.
            this.allCheckedPhotos.Clear();
            for (int i = 0; i < this.photoListControl.GControls.Count; i++)
            {
                PhotoListSubControl subControl = this.photoListControl.GControls[i] as PhotoListSubControl;
                if (subControl != null)
                    subControl.UpdateCheckStatus(owner.Checked);
            }
        }

        public void LoadData()
        {
            yearmonthList = new List<string>();
            controlIndexTopDic = new Dictionary<int, int>();
            checkboxDateListControl.Visible = false;
            // Newest first, so days are met in descending order and each day's photos come in one
            // run.
            this.photoList.Sort((a, b) =>
            {
                return b.AddedTime.CompareTo(a.AddedTime);
            });
            // Starting at zero means the first dated photo always opens a new block, since no
            // DateTime has year 0.
            int lastYear = 0, lastMonth = 0, lastDay = 0;
            PhotoListSubControl currentControl = null;
            List<ZALRELIN.Device.IPhoto> photosNoDate = new List<ZALRELIN.Device.IPhoto>();
            foreach (var phItem in this.photoList)
            {
                DateTime curDate = phItem.AddedTime.ToLocalTime();
                if (curDate == DateTime.MinValue)
                {
                    photosNoDate.Add(phItem);
                    continue;
                }
                // Only reachable after a block was made for this day, so currentControl is not
                // null here.
                if (curDate.Year == lastYear && curDate.Month == lastMonth && curDate.Day == lastDay
                    )
                {
                    //the above conditions meet the same day, so need check the 'ShowCountPerView'
                    if (currentControl.PhotoCount >= ShowCountPerView)
                    {
                        // The full block is marked before a continuation block for the same day is
                        // made with the next ListIndex.
                        currentControl.UpdateTimeText(true);
                        var index = currentControl.ListIndex + 1;
                        currentControl = new PhotoListSubControl(curDate, allCheckedPhotos, index);
                        AddPhoto(currentControl, phItem, true);
                    }
                    else
                    {
                        AddPhoto(currentControl, phItem, false);
                    }
                }
                else
                {
                    //one new day, create a new date related control
                    lastYear = curDate.Year;
                    lastMonth = curDate.Month;
                    lastDay = curDate.Day;
                    // A new day always restarts ListIndex at 0.
                    currentControl = new PhotoListSubControl(curDate, allCheckedPhotos, 0);
                    AddPhoto(currentControl, phItem, true);
                }
            }
            if (photosNoDate.Count != 0)
            {
                currentControl = new PhotoListSubControl(DateTime.MinValue, allCheckedPhotos, 0);
                for (int i = 0; i < photosNoDate.Count; ++i)
                {
                    var phItem = photosNoDate[i];
                    if (currentControl.PhotoCount >= ShowCountPerView)
                    {
                        currentControl.UpdateTimeText(true);
                        var index = currentControl.ListIndex + 1;
                        currentControl = new PhotoListSubControl(DateTime.MinValue, allCheckedPhotos, index);
                    }
                    // True for i = 0, 888, 1776…, the same steps at which a fresh block was made
                    // above, so each block is added to the panel exactly once.
                    AddPhoto(currentControl, phItem, i % ShowCountPerView == 0);
                }
            }
            // Up to here the panel holds only sub-controls, so the cast below yields no null.
            for (int i = 0; i < this.photoListControl.GControls.Count; i++)
            {
                PhotoListSubControl subControl = this.photoListControl.GControls[i] as PhotoListSubControl;
                yearmonthList.Add(subControl.DateTimeStr);
                subControl.AddPhotos((this.owner != null && this.owner.Checked));
                // Lets pending messages run so the block's Top reflects layout before it is read.
                Application.DoEvents();
                // Uses Top minus 6 unless that minus 6 again is zero or less: Top 100 gives 94,
                // while Top 10 gives 4, 4 − 6 ≤ 0, so 10 is kept.
                int controIndex = subControl.Top - 6;
                if (controIndex - 6 <= 0)
                {
                    controIndex = subControl.Top;
                }
                controlIndexTopDic.Add(i, controIndex);
                // With more than one block, a spacer goes after the last one; the break stops the
                // loop from reaching that spacer, which is not a PhotoListSubControl.
                if (i == photoListControl.GControls.Count - 1 && i != 0)
                {
                    //add a space control at last
                    AddLastSpacePanel(true);
                    break;
                }
            }

            //add items to combobox
            this.checkboxDateListControl.AddItems(yearmonthList, 0);
            this.checkboxDateListControl.Checked = false;
            for (int i = 0; i < this.photoListControl.GControls.Count; i++)
            {
                PhotoListSubControl subControl = this.photoListControl.GControls[i] as PhotoListSubControl;
                if (subControl != null)
                {
                    // Every block gets the full date list, and only the first starts with the
                    // combobox attached.
                    subControl.RequestList(yearmonthList);
                    if (i == 0)
                    {
                        subControl.SetComboBoxStatus(true, checkboxDateListControl);
                    }
                }
            }
            isLoaded = true;
        }

        void brSearchBar_SearchingFactorChanged(object sender, EventArgs e)
        {
            // When the search factor hides everything, the list is hidden and the owner is forced
            // to Unchecked with its handler detached, so the blocks and the checked list are left
            // as they are.
            if (!this.brSearchBar.IsShowAllData)
            {
                this.photoListControl.Visible = this.checkboxDateListControl.Visible = false;
                this.searchEmptyTipControl.Visible = true;

                this.owner.CheckedChanged -= new EventHandler(owner_CheckedChanged);
                this.owner.CheckState = CheckState.Unchecked;
                this.owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            }
            else
            {
                this.photoListControl.Visible = this.checkboxDateListControl.Visible = true;
                this.searchEmptyTipControl.Visible = false;
                // Showing all data again recomputes the owner's state from the checked list.
                subControl_CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds a filler under the last block so it can scroll to the top; fromAdding is true from
        /// LoadData and false from resizes.
        /// </summary>
        private void AddLastSpacePanel(bool fromAdding)
        {
            if (photoListControl.GControls.Count == 0)
                return;
            PhotoListSubControl lastControl = this.photoListControl.GControls[this.photoListControl.GControls.Count - 1] as PhotoListSubControl;
            if (fromAdding == false)
            {
                if (!isLoaded)
                {
                    return;
                }
                if (lastControl == null)
                {
                    // On a resize the last child is the old spacer when it isn't a block, so it is
                    // removed before a new one is sized.
                    this.photoListControl.GControls.RemoveAt(photoListControl.GControls.Count - 1);
                }
            }
            if (lastControl == null)
            {
                lastControl = this.photoListControl.GControls[this.photoListControl.GControls.Count - 1] as PhotoListSubControl;
            }
            // The spacer fills the rest of the viewport: panel 520 high and last block 300 gives a
            // 220-high spacer, 15 narrower than the panel.
            if (photoListControl.Height > lastControl.Height)
            {
                GPanel lastSpacePnl = new GPanel();
                lastSpacePnl.Size = new Size(photoListControl.Width - 15, photoListControl.Height - lastControl.Height);
                this.photoListControl.GControls.Add(lastSpacePnl);
            }
        }

        /// <summary>
        /// Scrolling is detached around the programmatic scroll so the Scrolling handler doesn't
        /// reassign the combobox at the same moment.
        /// </summary>
        void curSubListControl_RequestMyShown(int index)
        {
            this.SetSubControlShown(index);
            this.photoListControl.Scrolling -= new ScrollEventHandler(photoListControl_Scrolling);
            int controlY = controlIndexTopDic[index];
            if (index == 0)
            {
                controlY = 0;//let the top control cover the date combobox
                this.checkboxDateListControl.Visible = false;
            }
            else
            {
                this.checkboxDateListControl.Visible = true;
            }
            this.photoListControl.ScrollToVerticalPos(controlY);
            this.photoListControl.Scrolling += new ScrollEventHandler(photoListControl_Scrolling);
        }

        /// <summary>
        /// Shows the combobox once past the panel's top margin, then picks the block whose range
        /// holds the new offset: with tops {0, 400, 900}, 500 gives block 1, 950 gives block 2.
        /// </summary>
        void photoListControl_Scrolling(object sender, ScrollEventArgs e)
        {
            if (controlIndexTopDic == null)
                return;

            this.checkboxDateListControl.Visible = (e.NewValue > this.photoListControl.Margin.Top);
            for (int i = 0; i < controlIndexTopDic.Count; i++)
            {
                if (controlIndexTopDic[controlIndexTopDic.Count - 1] <= e.NewValue)
                {
                    this.SetSubControlShown(controlIndexTopDic.Count - 1);
                    break;
                }
                else if (controlIndexTopDic[i] <= e.NewValue && controlIndexTopDic[i + 1] > e.NewValue)
                {
                    this.SetSubControlShown(i);
                    break;
                }
                else if (e.NewValue < controlIndexTopDic[0])
                {
                    this.SetSubControlShown(0);
                    break;
                }
            }
        }

        /// <summary>
        /// Only the block at index gets the combobox; the first block passes true and the rest
        /// false, and every other block is given null.
        /// </summary>
        private void SetSubControlShown(int index)
        {
            for (int i = 0; i < this.photoListControl.GControls.Count; i++)
            {
                PhotoListSubControl subControl = this.photoListControl.GControls[i] as PhotoListSubControl;
                if (subControl != null)
                {
                    if (i == 0)
                    {
                        if (i == index)
                            subControl.SetComboBoxStatus(true, this.checkboxDateListControl);
                        else
                            subControl.SetComboBoxStatus(false, null);
                    }
                    else
                    {
                        if (i == index)
                            subControl.SetComboBoxStatus(false, this.checkboxDateListControl);
                        else
                            subControl.SetComboBoxStatus(false, null);
                    }
                }
            }
        }

        private void AddPhoto(PhotoListSubControl subControl, ZALRELIN.Device.IPhoto photo, bool needAddControl)
        {
            if (subControl == null)
                return;
            // True only for a block's first photo: it is sized to the panel width minus 40, added,
            // and its events are hooked once.
            if (needAddControl)
            {
                subControl.Margin = new Padding(0);
                subControl.InitControl(photoListControl.Width - 40, new Padding(0, 10, 0, 20), new Size(12, 15));
                this.photoListControl.GControls.Add(subControl);
                subControl.RequestMyShown += new PhotoListSubControl.UpdateShowingChildByIndexHandler(curSubListControl_RequestMyShown);
                subControl.CheckedChanged += new EventHandler(subControl_CheckedChanged);
            }
            subControl.AddPhoto(photo);
        }

        /// <summary>
        /// Tri-state from counts: 10 photos with 3 checked gives Indeterminate; the owner handler
        /// is detached so this write doesn't clear the checked list.
        /// </summary>
        void subControl_CheckedChanged(object sender, EventArgs e)
        {
            owner.CheckedChanged -= new EventHandler(owner_CheckedChanged);
            if (this.allCheckedPhotos.Count == this.photoList.Count)
            {
                this.owner.CheckState = CheckState.Checked;
            }
            else if (this.allCheckedPhotos.Count == 0)
            {
                this.owner.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.owner.CheckState = CheckState.Indeterminate;
            }
            owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
        }

        public List<string> DeletingPhotoPath
        {
            get
            {
                // Gives null rather than an empty list when nothing is checked.
                if (this.allCheckedPhotos.Count == 0)
                {
                    return null;
                }
                List<string> result = new List<string>();
                foreach (var item in this.allCheckedPhotos)
                {
                    result.Add(item.Path);
                }
                return result;
            }
        }

        private void photoListControl_MouseEnter(object sender, EventArgs e)
        {
            photoListControl.ScrollBars = GScrollBars.Both;
        }

        private void photoListControl_MouseLeave(object sender, EventArgs e)
        {
            photoListControl.ScrollBars = GScrollBars.None;
        }

        private void photoListControl_SizeChanged(object sender, EventArgs e)
        {
            this.AddLastSpacePanel(false);
        }

        public System.Collections.ICollection CheckedList
        {
            // Returns the live list, not a copy.
            get { return allCheckedPhotos; }
        }

        #region IBRWizardPage
        public GWizardPage Page
        {
            get { return this; }
        }

        /// <summary>
        /// Set once in the constructor from the photo count.
        /// </summary>
        public int TotalCount
        {
            get;
            private set;
        }
        #endregion
    }
}
