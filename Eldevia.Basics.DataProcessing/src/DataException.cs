using System;
using System.Linq;

namespace Eldevia.Basics.DataProcessing {
    /// <summary>
    /// Implements <see cref="Exception"/> for the <see cref="Eldevia.Basics.DataProcessing"/> library.
    /// </summary>
    /// <remarks>Since 1.0.0.</remarks>
    public class DataException: Exception {
        /// <summary>Spawns a new instance of this class from explicit properties.</summary>
        /// <param name="strMessage">An <see cref="Exception.Message"/></param>
        public DataException(string strMessage) : base(strMessage) { }

        /// <summary>Spawns a new instance of this class from explicit properties.</summary>
        /// <param name="strMessage">An <see cref="Exception.Message"/></param>
        /// <param name="exInner">An <see cref="Exception.InnerException"/></param>
        public DataException(string strMessage,
                             Exception? exInner) : base(strMessage, exInner) { }
    }
}
