using System;
using System.Windows.Forms;

namespace LANTATOR
{
    /// <summary>
    /// A program specific exception used to communicate database corruption
    /// </summary>
    public class CorruptDBException : Exception
    {
        /// <summary>
        /// Constructs a CorruptDBException.
        /// </summary>
        public CorruptDBException()
        {
        }

        /// <summary>
        /// Constructs an CorruptDBException initialized as a copy of message.
        /// </summary>
        /// <param name="message">Message used to construct this exception</param>
        public CorruptDBException(string message) : base(message)
        {
            // This constructor shows a message box as a side effect, so creating it off the UI
            // thread or in a loop pops a dialog each time.
            MessageBox.Show(MainForm.TS.ERR_CORRUPT_DB);
        }
        /// <summary>
        /// Constructs an CorruptDBException initialized as a copy of message and inner.
        /// </summary>
        /// <param name="message">Message used to construct this exception</param>
        /// <param name="inner">The inner exception used to construct this exception</param>
        public CorruptDBException(string message, Exception inner) : base(message, inner)      
        {
        }
   }//end-class CorruptDBException
}
