/*
 * Delegates nav drawer registration to WebNavDrawerDescriptionMetadata.Register as its sole step.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebNavDrawerDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebNavDrawerDescriptionMetadata.Register(context);
  }
}
}
