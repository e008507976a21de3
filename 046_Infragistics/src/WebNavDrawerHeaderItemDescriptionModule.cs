/*
 * Delegates nav drawer header item registration to
 * WebNavDrawerHeaderItemDescriptionMetadata.Register and does nothing more.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebNavDrawerHeaderItemDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebNavDrawerHeaderItemDescriptionMetadata.Register(context);
  }
}
}
