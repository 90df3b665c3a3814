/*
 * Pairs a cryptographic random number generator with a length of at least 1, checking both in the
 * constructor and then exposing them read-only.
 */
namespace Licensing
{
    using System;
    using System.Security.Cryptography;

    internal class RandomSource
    {
        private RNGCryptoServiceProvider generator;
        private int length;

        /// <summary>
        /// A null generator and any length below 1, such as 0 or -5, throw here, so no instance
        /// exists with an invalid Length.
        /// </summary>
        internal RandomSource(RNGCryptoServiceProvider generator, int length)
        {
            if (generator == null)
            {
                throw new ArgumentNullException(StringResources.GetString(0x302c4));
            }
            if (length < 1)
            {
                throw new ArgumentException(StringResources.GetString(0x302d1), StringResources.GetString(0x30314));
            }
            this.generator = generator;
            this.length = length;
        }

        internal RNGCryptoServiceProvider Generator
        {
            get
            {
                return this.generator;
            }
        }

        internal int Length
        {
            get
            {
                return this.length;
            }
        }
    }
}
