/*
 * Holds one advertisement record as plain mutable properties: identity, type, media source and
 * size, link, alt and note text, view and hit counters, and three stop limits. No property
 * validates or converts its value, so any range rules belong to whoever fills or reads the object.
 */
using System;

namespace Mimetia.Core
{
    public class AdInfo
    {
        /// <summary>
        /// Stays 0 unless a caller sets IsResetStat, because neither constructor touches it.
        /// </summary>
        private int m_IsResetStat = 0; 
        private int m_Id;
        /// <summary>
        /// Has no initializer, so ADID is null after the parameterless constructor, while the other
        /// string fields start as empty strings.
        /// </summary>
        private string m_ADID;
        private short m_ADType;
        private string m_ADSrc = "";
        private int m_ADWidth;
        private int m_ADHeight;
        private string m_ADLink = "";
        private string m_ADAlt = "";
        private string m_ADNote = "";
        private int m_ADViews;
        private int m_ADHits;
        /// <summary>
        /// Both stop counters start at -1 rather than 0 when the parameterless constructor is used;
        /// the full constructor overwrites them with whatever is passed.
        /// </summary>
        private int m_ADStopViews = -1;
        private int m_ADStopHits = -1;
        /// <summary>
        /// Initialized per instance, so a new AdInfo carries the moment it was created until
        /// ADStopDate is assigned.
        /// </summary>
        private DateTime m_ADStopDate = DateTime.Now;
        public AdInfo()
        {
        }

        /// <summary>
        /// Copies every argument through its property setter in declaration order and stores each
        /// value as given, e.g. a null aDSrc replaces the empty default with null.
        /// </summary>
        public AdInfo(int id, string aDID, short aDType, string aDSrc, int aDWidth, int aDHeight, string aDLink, string aDAlt, string aDNote, int aDViews, int aDHits, int aDStopViews, int aDStopHits, DateTime aDStopDate)
        {
            this.Id = id;
            this.ADID = aDID;
            this.ADType = aDType;
            this.ADSrc = aDSrc;
            this.ADWidth = aDWidth;
            this.ADHeight = aDHeight;
            this.ADLink = aDLink;
            this.ADAlt = aDAlt;
            this.ADNote = aDNote;
            this.ADViews = aDViews;
            this.ADHits = aDHits;
            this.ADStopViews = aDStopViews;
            this.ADStopHits = aDStopHits;
            this.ADStopDate = aDStopDate;
        }

        public int IsResetStat
        {
            get { return m_IsResetStat; }
            set { m_IsResetStat = value; }
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string ADID
        {
            get { return m_ADID; }
            set { m_ADID = value; }
        }

        public short ADType
        {
            get { return m_ADType; }
            set { m_ADType = value; }
        }

        public string ADSrc
        {
            get { return m_ADSrc; }
            set { m_ADSrc = value; }
        }

        public int ADWidth
        {
            get { return m_ADWidth; }
            set { m_ADWidth = value; }
        }


        public int ADHeight
        {
            get { return m_ADHeight; }
            set { m_ADHeight = value; }
        }

        public string ADLink
        {
            get { return m_ADLink; }
            set { m_ADLink = value; }
        }

        public string ADAlt
        {
            get { return m_ADAlt; }
            set { m_ADAlt = value; }
        }

        public string ADNote
        {
            get { return m_ADNote; }
            set { m_ADNote = value; }
        }

        public int ADViews
        {
            get { return m_ADViews; }
            set { m_ADViews = value; }
        }

        public int ADHits
        {
            get { return m_ADHits; }
            set { m_ADHits = value; }
        }

        public int ADStopViews
        {
            get { return m_ADStopViews; }
            set { m_ADStopViews = value; }
        }

        public int ADStopHits
        {
            get { return m_ADStopHits; }
            set { m_ADStopHits = value; }
        }

        public DateTime ADStopDate
        {
            get { return m_ADStopDate; }
            set { m_ADStopDate = value; }
        }
    }
}
