/*
 * Base for checks whose subclass Define sets the protected isAvailable and isWarning flags and
 * WarningText. The public getters only read these fields, so both flags are false until Define
 * sets them.
 */
using System;

namespace InstInterface.Requirements
{
    public abstract class ProductRequirement : IEquatable<ProductRequirement>
    {
        protected bool isAvailable;
        protected bool isWarning;
        private string warningText;

        public abstract string Name { get; }
        public abstract void Define();

        public bool IsAvailable
        {
            get { return isAvailable; }
        }

        public bool IsWarning
        {
            get { return isWarning; }
        }

        public string WarningText
        {
            get { return warningText; }
            protected set { warningText = value; }
        }

        /// <summary>
        /// Requirements count as equal when their Name strings match.
        /// </summary>
        public bool Equals(ProductRequirement other)
        {
            return Name == other.Name;
        }
    }
}
