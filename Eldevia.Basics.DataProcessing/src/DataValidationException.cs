using System;
using System.Linq;

namespace Eldevia.Basics.DataProcessing {
    /// <summary>Implements <see cref="Exception"/> for the process of data validation in CRUD operations.</summary>
    /// <remarks>Since 1.0.0.</remarks>
    public class DataValidationException: DataException {

        /// <summary>Spawns a new instance of this class from explicit properties.</summary>
        /// <param name="strMessage">An <see cref="Exception.Message"/></param>
        public DataValidationException(string strMessage) : base(strMessage) { }

        /// <summary>Spawns a new instance of this class from explicit properties.</summary>
        /// <param name="strMessage">An <see cref="Exception.Message"/></param>
        /// <param name="exInner">An <see cref="Exception.InnerException"/></param>
        public DataValidationException(string strMessage,
                                       Exception? exInner) : base(strMessage, exInner) { }
    }
}
