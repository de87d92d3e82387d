/*
 * Holds the playlist fields behind IPlayListInfo as settable properties, plus helpers for ordering
 * items by sort name. Comparetor wraps a sort string as an IComparetor. CustomComparer orders such
 * items position by position, first by a character-class rank and then by text, and places empty
 * names last.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.IOS.iPod
{
    class iPodPlayListInfo : ZALRELIN.Device.IPlayListInfo
    {
        private long id = 0;
        private string title = string.Empty;
        private string description = string.Empty;
        private DateTime createdTime = new DateTime();
        private DateTime modifiedTime = new DateTime();
        private bool isSmart = false;
        private bool isHidden = false;
        private bool isMaster = false;
        private long parentId = 0;
        private bool isFolder = false;
        private bool isFromDB = false;
        private byte[] smartce;
        private int distinguishedkind = 0;
        private long storecloudId;


        /// <summary>
        /// Only id, title, description, creation time, smart, master, kind and hidden are set here;
        /// parent id, modified time, folder, criteria and the remaining fields keep their defaults
        /// until assigned.
        /// </summary>
        public iPodPlayListInfo(long id, string title, string description, DateTime createTime, bool smart, bool isMaster, int distinguishedKind, 
            bool hidden, bool smartgenius)
        {
            this.id = id;
            this.title = title;
            this.description = description;
            this.createdTime = createTime;
            this.isSmart = smart;
            this.distinguishedkind = distinguishedKind;
            this.isHidden = hidden;
            this.isMaster = isMaster;
        }

        #region IPlayListInfo 成员

        public long Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public long ParentId
        {
            get
            {
                return this.parentId;
            }
            set
            {
                this.parentId = value;
            }
        }

        public long StoreCloudId
        {
            get
            {
                return this.storecloudId;
            }
            set
            {
                this.storecloudId = value;
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public DateTime CreateTime
        {
            get
            {
                return this.createdTime;
            }
            set
            {
                this.createdTime = value;
            }
        }

        public DateTime ModifiedTime
        {
            get
            {
                return this.modifiedTime;
            }
            set
            {
                this.modifiedTime = value;
            }
        }

        public bool Smart
        {
            get
            {
                return this.isSmart;
            }
            set
            {
                this.isSmart = value;
            }
        }

        public bool Hidden
        {
            get
            {
                return this.isHidden;
            }
            set
            {
                this.isHidden = value;
            }
        }

        public bool IsFolder
        {
            get
            {
                return this.isFolder;
            }
            set
            {
                this.isFolder = value;
            }
        }

        public int NameOrder
        {
            get;
            set;
        }

        public DistinguishedKind DistinguishedKind
        {
            get
            {
                // Only the stored values 11 and 34 are recognised, as Podcast and iTunesU; any
                // other value reads as Common.
                DistinguishedKind kind = DistinguishedKind.Common;
                switch (this.distinguishedkind)
                {
                    case 11:
                        kind = DistinguishedKind.Podcast;
                        break;
                    case 34:
                        kind = DistinguishedKind.iTunesU;
                        break;
                    default:
                        break;
                }
                return kind;
            }
            set
            {
                // Stores the enum's integer value, so reading it back gives the same kind only
                // when that integer is one the getter maps to it.
                this.distinguishedkind = (int)value;
            }
        }

        public byte[] SmartCriteria
        {
            get
            {
                return this.smartce;
            }
            set
            {
                smartce = value;
            }
        }

        public byte[] SmartInfo
        {
            // Always null; the stored criteria bytes are exposed through SmartCriteria instead.
            get { return null; }
        }

        public int MediaKind
        {
            get;
            set;
        }

        public bool IsFromDB
        {
            get
            {
                return this.isFromDB;
            }
            set
            {
                this.isFromDB = value;
            }
        }

        public bool IsMaster
        {
            // Read-only; it is set only through the constructor.
            get
            {
                return this.isMaster;
            }
        }

        #region IPlayListInfo 成员

        public int PlayOrder
        {
            get;
            set;
        }

        public bool Shuffled
        {
            get;
            set;
        }

        public bool ShuffleItems
        {
            get;
            set;
        }

        #endregion

        #endregion
    }


    /// <summary>
    /// Sort Method
    /// </summary>
    class SortMethod
    {
    }

    class Comparetor : IComparetor
    {
        private string sorttitle;

        public Comparetor(string stitle)
        {
            this.sorttitle = stitle;
        }

        #region IComparetor 成员

        public string SortName
        {
            get
            {
                return this.sorttitle;
            }
            set
            {
                this.sorttitle = value;
            }
        }

        #endregion
    }

    class CustomComparer : IComparer<IComparetor>
    {
        private System.Text.RegularExpressions.Regex regex;

        public CustomComparer()
        {
            regex = new System.Text.RegularExpressions.Regex(@"^[\u4e00-\u9fa5]+$");
        }

        /// <summary>
        /// Ranks a character for sorting: 0 for letters up to code 255, and 1 for characters above
        /// 255 that do not match the regex. Characters above 255 that match it get 2, digits up to
        /// 255 get 3, and anything else up to 255 gets 4. Punctuation, separators and symbols are
        /// checked first, so they get 4 at any code.
        /// </summary>
        private int GetCharRepresent(char ch)
        {
            if (char.IsPunctuation(ch) || char.IsSeparator(ch) || char.IsSymbol(ch))
            {
                return 4;
            }

            if (ch > 255)
            {
                string text = ch.ToString();
                if (regex.IsMatch(text))
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            else if (ch <= 255) //  English or Numric or Contro or SpaceSeparator
            {
                if (char.IsLetter(ch))//Letter
                {
                    return 0;
                }
                else if (char.IsNumber(ch))
                {
                    return 3;
                }
                else
                {
                    return 4;
                }
            }
            else
            {
                throw new ArgumentException(ch.ToString());
            }
        }


        #region IComparer<IComparetor> 成员

        public int Compare(IComparetor x, IComparetor y)
        {
            // Sort names are trimmed, and null is treated as empty.
            string xValue = string.IsNullOrEmpty(x.SortName) ? "" : x.SortName.Trim();
            string yValue = string.IsNullOrEmpty(y.SortName) ? "" : y.SortName.Trim();

            //If the string is empty,Always put them behind all of the string.
            if (string.IsNullOrEmpty(xValue.Trim()) && !string.IsNullOrEmpty(yValue.Trim()))
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(xValue.Trim()) && string.IsNullOrEmpty(yValue.Trim()))
            {
                return -1;
            }
            if (string.IsNullOrEmpty(xValue.Trim()) && string.IsNullOrEmpty(yValue.Trim()))
            {
                return 0;
            }
            // Identical strings stop here; otherwise the loop walks both strings one character at
            // a time.
            if (xValue == yValue)
            {
                return 0;
            }

            int longerStrLen = xValue.Length >= yValue.Length ? xValue.Length : yValue.Length;
            for (int i = 0; i < longerStrLen; i++)
            {
                // A string that is a prefix of the other sorts first, so "ab" comes before "abc".
                if (xValue.Length < i + 1)
                {
                    return -1;
                }
                if (yValue.Length < i + 1)
                {
                    return 1;
                }

                string strx, stry;
                strx = xValue[i].ToString();
                stry = yValue[i].ToString();

                // A space sorts before any non-space at the same position, ahead of the rank
                // check, so "a b" comes before "ab".
                if (strx == " " && stry != " ")
                {

                    return -1;
                }

                if (strx != " " && stry == " ")
                {

                    return 1;
                }
                int checkCharTypex = GetCharRepresent(xValue[i]);
                int checkCharTypey = GetCharRepresent(yValue[i]);

                // Letters (rank 0) and regex-matched characters (rank 2) are compared with each
                // other by culture-sensitive string.Compare rather than by rank; equal characters
                // move on to the next position.
                if ((checkCharTypex == 0 || checkCharTypex == 2)
                    && (checkCharTypey == 0 || checkCharTypey == 2))
                {
                    int compare = string.Compare(strx, stry);
                    if (compare == 0)
                    {
                        continue;
                    }
                    else
                    {
                        return compare;
                    }

                }
                else
                {
                    // Otherwise the lower rank sorts first: a letter before a digit, and a digit
                    // before punctuation.
                    if (checkCharTypex > checkCharTypey)
                    {
                        return 1;
                    }
                    else if (checkCharTypex < checkCharTypey)
                    {
                        return -1;
                    }
                }

                // Characters of the same rank other than 0 and 2, such as two digits, fall back to
                // comparing character codes ordinally, so '2' sorts before '9'.
                int comparedString = string.CompareOrdinal(strx, stry);
                if (comparedString != 0)
                {
                    return comparedString;
                }

            }
            return 0;
        }

        #endregion
    }
}
