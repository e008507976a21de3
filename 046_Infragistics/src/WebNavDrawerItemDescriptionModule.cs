/*
 * Delegates nav drawer item registration to WebNavDrawerItemDescriptionMetadata.Register alone.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebNavDrawerItemDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebNavDrawerItemDescriptionMetadata.Register(context);
  }
}
}
