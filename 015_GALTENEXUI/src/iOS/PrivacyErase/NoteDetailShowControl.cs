/*
 * Shows one note's body as a vertical list. LoadDetail splits the content into lines, making an
 * image item for the next attachment at each marker line and a text item for every other line, and
 * adds each item hidden to both the list box and a parallel list. The timer's tick then stacks the
 * items top to bottom and reveals them, so both lists must always be cleared together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    public class NoteDetailShowControl : GUserControl
    {
        /// <summary>
        /// Holds the same items in the same order as listSms.Items, and the tick lays out from this
        /// list.
        /// </summary>
        List<GCustomListItem> customListItemList;

        private IContainer components;
        private GCustomListBox listSms;
        private Timer tmHeight;

        public NoteDetailShowControl()
        {
            InitializeComponent();
            customListItemList = new List<GCustomListItem>();

        }

        public void ClearSubItems()
        {
            listSms.Items.Clear();
            customListItemList.Clear();
        }

        public void LoadDetail(INoteItem noteItem)
        {
            NoteImageListSubItem imgItem;

            listSms.Items.Clear();
            customListItemList.Clear();
            // Empty lines are dropped, so blank lines in the note produce no items.
            string[] st = noteItem.Content.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Incremented before use, so the first marker maps to attachment 0, and markers past
            // the attachment count add no item.
            int index = -1;
            foreach (string t in st)
            {
                if (t == "￼")   //--是图片
                {
                    index = index + 1;
                    if (index > -1 && index < noteItem.Attachments.Count)
                    {
                        imgItem = new NoteImageListSubItem();
                        imgItem.LoadImage(noteItem.Attachments[index]);
                        listSms.Items.Add(imgItem);
                        customListItemList.Add(imgItem);
                        imgItem.VisibleCore = false;
                    }
                }
                else //--文本
                {
                    var textItem = new NoteTextListSubItem();
                    textItem.LoadText(t);
                    listSms.Items.Add(textItem);
                    customListItemList.Add(textItem);
                    textItem.VisibleCore = false;
                }
            }

            tmHeight.Enabled = true;

        }

        private void tmHeight_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each LoadDetail call triggers only one layout pass.
            tmHeight.Enabled = false;
            int top = 0;
            foreach (GCustomListItem item in customListItemList)
            {
                // Text items measure themselves through GetHeight() and other items use Height;
                // for example, a 150-high image below a 40-high text line puts the next item at
                // top 190.
                var text = item as NoteTextListSubItem;
                if (text != null)
                {
                    text.Top = top;
                    top += text.GetHeight();
                    text.VisibleCore = true;
                }
                else
                {
                    item.Top = top;
                    top += item.Height;
                    item.VisibleCore = true;
                }
                
            }
        }

        protected override void Dispose(bool disposing)    
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.listSms = new GCustomListBox();
            this.tmHeight = new Timer(this.components);
            this.SuspendLayout();
            // 
            // listSms
            // 
            this.listSms.BackColor = Color.White;
            this.listSms.BorderStyle = BorderStyle.None;
            this.listSms.FloatScrollBar = true;
            this.listSms.LineScroll = false;
            this.listSms.Location = new Point(0, 0);
            this.listSms.Margin = new Padding(3, 35, 3, 3);
            this.listSms.Name = "listSms";
            this.listSms.ScrollBars = GScrollBars.Vertical;
            this.listSms.SelectionMode = SelectionMode.None;
            this.listSms.Size = new Size(480, 520);
            this.listSms.TabIndex = 1;
            this.listSms.TabStop = true;
            // 
            // tmHeight
            // 
            this.tmHeight.Tick += new EventHandler(this.tmHeight_Tick);
            // 
            // NoteDetailShowControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.GControls.Add(this.listSms);
            this.Name = "BRNoteDetailItem";
            this.Size = new Size(490, 520);
            this.ResumeLayout(false);
        }
    }
}
