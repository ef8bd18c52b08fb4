using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Abstract container for the results of changeModel, renameElement and deleteElement operations
    /// </summary>
    public abstract class InfoMessagesResults
    {
        /// <summary> The time when the operation ended, as a DataType.DateTime object </summary>  
        protected DateTime m_dtOperationTime;

        /// <summary> Parent model </summary> 
        protected Model m_mo;

        /// <summary> Collection of information messages </summary> 
        protected InfoMessageCollection m_imsgs;

        /// <summary>Initializes a new instance of the InfoMessagesResults class </summary>
        protected InfoMessagesResults(Model mo)
        {
            // The message collection is created here and never replaced, so Success reflects every
            // message added afterwards.
            m_imsgs = new InfoMessageCollection();
            m_mo = mo;
            // Local time taken when the results object is created.
            m_dtOperationTime = DateTime.Now;
        }

        /// <summary> The time when the operation ended, as a DataType.DateTime object </summary>  
        public DateTime OperationTime => m_dtOperationTime;

        /// <returns>True if no messages were added to this operation and thus the whole operation succeeded</summary>
        public bool Success => m_imsgs.Count == 0;

        /// <summary> The parent model </summary> 
        public Model Model => m_mo;

        /// <summary> The collection of informational message for this operation</summary>
        public InfoMessageCollection InfoMessages => m_imsgs;

        /// <summary> Create an InfoMessage object and add it to the InfoMessages </summary>
        internal InfoMessage AddInfoMessage(ModelElement me, string strText, params string[] astrParams)
        {
            // strText is a composite format string; literal braces must be doubled or
            // string.Format throws FormatException.
            var strFinalText = string.Format(strText, astrParams);

            var imsg = new InfoMessage(me, strFinalText);
            m_imsgs.Add(imsg);

            return imsg;
        }
    }

}
