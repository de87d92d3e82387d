/*
 * A list row that shows one note's text in a gray label; LoadText fills the label and GetHeight
 * then sizes the row to fit it.
 */
using WUL.Ctrls;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	public class NoteTextListSubItem : GCustomListItem
	{
		private System.ComponentModel.IContainer components;
		private WUL.Ctrls.GLabel lbText;

		public NoteTextListSubItem()
		{
			InitializeComponent();
		}

		public void LoadText(string textValue)
		{
			this.lbText.Text = CommonNewUtil.ReplaceNoteStringValue(textValue);
			this.lbText.Width = this.Width;
		}

		/// <summary>
		/// Adds 5 pixels to the label's current height, makes the row as tall as the label, and
		/// returns that height.
		/// </summary>
		public int GetHeight()
		{
			lbText.Height = lbText.Height + 5;
			this.Height = lbText.Height;
			return this.Height;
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
			this.lbText = new WUL.Ctrls.GLabel();
			this.SuspendLayout();
			// 
			// lbText
			// 
			this.lbText.AutoHeight = true;
			this.lbText.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.lbText.ForeColor = System.Drawing.Color.Gray;
			this.lbText.Location = new System.Drawing.Point(3, 3);
			this.lbText.Name = "lbText";
			this.lbText.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lbText.Size = new System.Drawing.Size(460, 17);
			this.lbText.TabIndex = 11;
			this.lbText.Text = "2012.3.25 23:23";
			// 
			// BRNotesTextItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.GControls.Add(this.lbText);
			this.Name = "BRNotesTextItem";
			this.Size = new System.Drawing.Size(470, 241);
			this.ResumeLayout(false);

		}
	}
}
