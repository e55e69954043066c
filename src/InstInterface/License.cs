namespace InstInterface
{
    /// <summary>
    /// Implementation of the <see cref="ILicense"/> interface
    /// </summary>
    public class License : ILicense
    {
        /// <summary>
        /// Name of the license
        /// </summary>
        private string name;
        /// <summary>
        /// Which product is this license for
        /// </summary>
        private ProductDescription product;
        /// <summary>
        /// Contents of the license
        /// </summary>
        private byte[] content;

        #region iml ILicense
        /// <summary>
        /// Name of the license
        /// </summary>
        public string Name
        {
            // The accessors do no checks, so null is accepted and returned as is.
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// Which product is this license for
        /// </summary>
        public ProductDescription Product
        {
            get
            {
                return product;
            }
            set
            {
                product = value;
            }
        }
        /// <summary>
        /// Contents of the license
        /// </summary>
        public byte[] Content
        {
            // The array reference itself is stored and returned, so changes made by a caller
            // through it show up here.
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }
        #endregion

        /// <summary>
        /// Creates a <see cref="License"/>
        /// </summary>
        public License()
        {
        }

        /// <summary>
        /// Initializes a <see cref="License"/>
        /// </summary>
        public License(string name, ProductDescription product, byte[] content)
        {
            // The arguments are stored as given without validation. The content array is shared
            // with the caller, not copied.
            this.name = name;
            this.product = product;
            this.content = content;
        }
    }
}
