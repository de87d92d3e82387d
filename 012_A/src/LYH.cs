using System;
using System.Diagnostics;
using System.Xml;

namespace A
{
    /// <summary>
    /// Provides the settings used in File converting.
    /// </summary>
    public class LYH : KYH
    {
        /// <summary>
        /// Initializes a new instance of the LYH class.
        /// </summary>
        public LYH()
        {
            // Starts with an empty MYH, so every encoder value is zero and every string is null
            // until set.
            m_EncodeParams = new MYH();
        }

        /// <summary>
        /// Initializes a new instance of the LYH class.
        /// </summary>
        /// <param name="encodeParams">The parameters of encoder.</param>
        public LYH(OIH encodeParams)
        {
            // The passed object is stored, not copied, so later changes to it show through
            // EncodeParams.
            m_EncodeParams = encodeParams;
        }

        /// <summary>
        /// Initializes a new instance of the LYH class.
        /// </summary>
        /// <param name="setting">The settings to copy.</param>
        public LYH(KYH setting)
        {
            // The encoder parameters are cloned so that edits to this copy leave the source
            // untouched. The cast requires the source's EncodeParams to be an MYH; otherwise it
            // throws.
            m_EncodeParams = (MYH)(setting.EncodeParams as ICloneable).Clone();
            this.OutputLocation = setting.OutputLocation;
            this.OpenFolderOnComplete = setting.OpenFolderOnComplete;
            this.DeleteOriginalFile = setting.DeleteOriginalFile;
            this.AddToITunes = setting.AddToITunes;

            Merge = setting.Merge;
            MergedFilename = setting.MergedFilename;
        }

        /// <summary>
        /// Deserialize an instance of the LYH class from XML.
        /// </summary>
        /// <param name="node">The XmlElement contains the serialized instance.</param>
        public LYH(XmlElement node)
        {
            // Attribute names must match those written by I(XmlElement). Each flag must be present
            // and hold a value bool.Parse accepts, or construction throws. The two strings are
            // taken as read.
            OutputLocation = node.GetAttribute(RYH.I(1));
            OpenFolderOnComplete = bool.Parse(node.GetAttribute(RYH.I(30)));
            DeleteOriginalFile = bool.Parse(node.GetAttribute(RYH.I(71)));
            AddToITunes = bool.Parse(node.GetAttribute(RYH.I(108)));
            Merge = bool.Parse(node.GetAttribute(RYH.I(131)));
            MergedFilename = node.GetAttribute(RYH.I(142));

            // Without this child element m_EncodeParams is never assigned, so EncodeParams returns
            // null.
            XmlElement encodeParamNode = TUK.I(node, RYH.I(171)) as XmlElement;
            if (encodeParamNode != null)
                m_EncodeParams = MYH.AB(encodeParamNode);
        }

        /// <summary>
        /// Serialize the settings to XMLElement.
        /// </summary>
        public void I(XmlElement node)
        {
            node.SetAttribute(RYH.I(1), OutputLocation);
            // bool.ToString writes True or False, which bool.Parse in the XML constructor reads
            // back.
            node.SetAttribute(RYH.I(30), OpenFolderOnComplete.ToString());
            node.SetAttribute(RYH.I(71), DeleteOriginalFile.ToString());
            node.SetAttribute(RYH.I(108), AddToITunes.ToString());
            node.SetAttribute(RYH.I(131), Merge.ToString());
            node.SetAttribute(RYH.I(142), MergedFilename);

            // EncodeParams must be non-null here. Its values are written into the element TUK.I
            // returns for this name.
            XmlElement encodeParamNode = TUK.I(node, RYH.I(171));
            m_EncodeParams.Z(encodeParamNode);
        }
        #region Properties
        /// <summary>
        /// Get or set the parameters of encoder.
        /// </summary>
        public OIH EncodeParams
        {
            get { return m_EncodeParams; }
            protected set { m_EncodeParams = value; }
        }

        /// <summary>
        /// Gets or sets the path of output folder.
        /// </summary>
        public string OutputLocation
        {
            get { return m_outputLocation; }
            set { m_outputLocation = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the system open the folder it contained when file converted complete. 
        /// </summary>
        public bool OpenFolderOnComplete
        {
            get { return m_openFolderOnComplete; }
            set { m_openFolderOnComplete = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to delete original file when file converted complete.
        /// </summary>
        public bool DeleteOriginalFile
        {
            get { return m_deleteOriginalFile; }
            set { m_deleteOriginalFile = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether add converted file to iTunes.
        /// </summary>
        public bool AddToITunes
        {
            get { return m_addToITunes; }
            set { m_addToITunes = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether outputs are merged to one file.
        /// </summary>
        public bool Merge
        {
            get { return m_merge; }
            set { m_merge = value; }
        }

        /// <summary>
        /// 要保存的文件名,不包含路径也不包含扩展名。
        /// </summary>
        public string MergedFilename
        {
            get { return m_mergedFilename; }
            set { m_mergedFilename = value; }
        }
        #endregion
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OIH m_EncodeParams;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_outputLocation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_openFolderOnComplete;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_deleteOriginalFile;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_addToITunes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_merge;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_mergedFilename;
        #endregion
    } // LYH
}
