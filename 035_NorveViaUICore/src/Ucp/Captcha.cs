namespace NorveVia.UI.Core.Ucp
{
    using System.Collections.Generic;
    using System.Linq;
    using Framework.Guards;

    /// <summary>
    /// Represent captcha data.
    /// </summary>
    public sealed class Captcha
    {
        /// <summary>
        /// Default constructor. Initializes Captcha with no data.
        /// </summary>
        public Captcha()
        {
            // No data is represented as None rather than as an empty list.
            Data = Option.None<IList<byte>>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="captcha">Captcha bytes.</param>
        public Captcha( IList<byte> captcha )
        {
            Guard.ArgumentIsNotNull( captcha );

            // An empty list is treated the same as no captcha, so Data.HasValue always means at
            // least one byte.
            if( captcha.Count > 0 )
            {
                // The caller's list is stored as is. Later changes to it show through Data.
                Data = Option.Some( captcha );
            }
            else
            {
                Data = Option.None<IList<byte>>();
            }
        }

        /// <summary>
        /// Returns bytes array representing captcha image.
        /// </summary>
        /// <returns>Captcha bytes.</returns>
        public byte[] GetBytesArray()
        {
            // Returns a new array on each call, or null when there is no data.
            return Data.HasValue ? Data.Value.ToArray() : null;
        }

        /// <summary>
        /// Gets Captcha data.
        /// </summary>
        public Option<IList<byte>> Data { get; }
    }
}
