using System.Collections.Generic;
using System.Collections;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Value type that pairs encoding modes with byte counts; copying it copies only the two list
    /// references, so copies share and can mutate the same lists.
    /// </summary>
    internal struct EncodingSequence
    {
        private IList encodingType;
        private List<int> bytesNumber;

        /// <summary>
        /// Both arguments are stored as given, with no null check or copy, and nothing checks that
        /// the two lists have matching lengths.
        /// </summary>
        public EncodingSequence(IList mode, List<int> number)
        {
            encodingType = mode;
            bytesNumber = number;
        }

        /// <summary>
        /// Provides access to the Mode of the current sequence.
        /// </summary>
        public IList EncodingType
        {
            get
            {
                return encodingType;
            }
            set
            {
                encodingType = value;
            }
        }

        /// <summary>
        /// Provides access to the number to encode in current sequence.
        /// </summary>
        public List<int> BytesNumber
        {
            get
            {
                return bytesNumber;
            }
            set
            {
                bytesNumber = value;
            }
        }
    }
}
