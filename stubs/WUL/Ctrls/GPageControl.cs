// Replacement for the outside WUL.Ctrls.GPageControl / GWizardControl / GWizardPage: a container that shows one of its pages at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// Shows one page (ActivePage) filling the control and hides the others. Pages are its G
    /// children, added through Pages or GControls alike; the first page added becomes active when
    /// none is. Setting ActivePage to a control not yet a page adds it. When the active page is
    /// removed the last remaining page is shown.
    /// </summary>
    public class GPageControl : GControl
    {
        readonly GPageCollection pages;
        GControl activePage;
        int updateCount;

        public GPageControl()
        {
            pages = new GPageCollection(this);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GPageCollection Pages
        {
            get { return pages; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GControl ActivePage
        {
            get { return activePage; }
            set
            {
                if (value != null && value.Parent != (IGControlContainer)this) GControls.Add(value);
                Activate(value);
            }
        }

        void Activate(GControl page)
        {
            if (page == activePage) return;
            SuspendLayout();
            try
            {
                activePage = page;
                if (page != null)
                {
                    page.Dock = DockStyle.Fill;
                    page.Visible = true;
                }
                foreach (GControl other in GControls)
                {
                    if (other != page) other.Visible = false;
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            GControl page = e.Control as GControl;
            if (page == null) return;
            page.Dock = DockStyle.Fill;
            if (activePage == null) Activate(page);
            else if (page != activePage) page.Visible = false;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control != activePage) return;
            GControl next = null;
            foreach (GControl page in GControls) next = page;
            activePage = null;
            Activate(next);
        }

        /// <summary>Holds layout and painting until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            if (updateCount++ == 0) SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount == 0) return;
            if (--updateCount == 0)
            {
                ResumeLayout(true);
                Invalidate(true);
            }
        }
    }

    /// <summary>The pages of a GPageControl, in the order they were added.</summary>
    public class GPageCollection : IEnumerable<GControl>
    {
        readonly GPageControl owner;

        internal GPageCollection(GPageControl owner)
        {
            this.owner = owner;
        }

        public void Add(GControl page)
        {
            if (page != null && !Contains(page)) owner.GControls.Add(page);
        }

        public void Remove(GControl page)
        {
            owner.GControls.Remove(page);
        }

        public bool Contains(GControl page)
        {
            return owner.GControls.Contains(page);
        }

        /// <summary>Removes every page (they are not disposed).</summary>
        public void Clear()
        {
            owner.GControls.Clear();
        }

        public IEnumerator<GControl> GetEnumerator()
        {
            return owner.GControls.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A GPageControl whose pages are the steps of a wizard.</summary>
    public class GWizardControl : GPageControl
    {
    }

    /// <summary>A page of a GWizardControl (a plain composite G control).</summary>
    public class GWizardPage : GUserControl
    {
    }
}
