using System.Collections.Generic;

namespace Infragistics.Wrapper.Core.InfoObjects.PackageObjects
{
    /// <summary>
    /// A simple class to manage product set data.
    /// Representts a product set that will be added to the current project.
    /// </summary>
    public class IgProductSet : System.IComparable<IgProductSet>
    {
		/// <summary>
		/// This is the constructore for the IgProductSet class.
		/// </summary>
		/// <param name="productSetName"></param>
        public IgProductSet(string productSetName)
        {
            // Files and AcceptedProductCodes start empty, never null, so the indexer and callers
            // can enumerate them at once.
            Name = productSetName;
            Files = new List<IgFile>();
            AcceptedProductCodes = new List<string>();
        }

		/// <summary>
		/// External displayed name of the product set.
		/// </summary>
        public string Name { get; set; }

		/// <summary>
		/// Description from the package.  This is only useful when "power users" are builidng their own package 
		/// with their own description.  We would need to expose this data in the resgitry.
		/// </summary>
        public string Description { get; set; }

        public string DisplayName { get; set; }

		/// <summary>
		/// List of files to be added to this project.
		/// </summary>
        public List<IgFile> Files { get; set; }

        public List<string> AcceptedProductCodes { get; set; }

		/// <summary>
		/// This is user defined for the product set.  In WPF wrappers this is Wpf and in WinForms classes this is Win.  
		/// This string typically starts off the dlls for that particular product.
		/// </summary>
        public string ProductPrefix { get; set; }

		/// <summary>
		/// This is the type of product set we have.  This is things like wrapper, solution, tool etc.
		/// </summary>
        public string Type { get; set; }


        public string ProductSetImageName { get; set; }

        /// <summary>
        /// Helper method for removing spaces from things.
        /// </summary>
        /// <param name="name">The string to make into a string without any white space.</param>
        /// <returns>returns a string with no whitespace.</returns>
        public static string SpaceRemoval(string name)
        {
            // Only the space character is removed; tabs and other whitespace stay. A null name
            // throws.
            if (name.Contains(" "))
            {
                // Example: "Win Forms Grid" becomes "WinFormsGrid".
                name = name.Replace(" ", string.Empty);
            }

            return name;
        }

        /// <summary>
        /// Property for returning a list of files based on that files 'type' definition which needs to match the string.
        /// </summary>
        /// <param name="type">To find based on the name of the type that was created</param>
        /// <returns>will return a list of IgFiles that match this passed in string</returns>
        public List<IgFile> this[string type]
        {
            get
            {
                // Returns a new list on each call, so adding to it does not change Files; no match
                // gives an empty list.
                var checkedFiles = new List<IgFile>();

                foreach(var file in Files)
                {
                    // Case-insensitive, so "Wrapper" matches "wrapper"; a file whose Type is null
                    // throws here.
                    if(file.Type.Equals(type, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        checkedFiles.Add(file);
                    }
                }

                return checkedFiles;
            }
        }

        public int CompareTo(IgProductSet other)
        {
            // Sorting uses DisplayName, not Name; a null DisplayName on this set throws, and the
            // comparison is culture-sensitive.
            return DisplayName.CompareTo(other.DisplayName);
        }
						
    }
}
