/*
 * Delegates navbar registration to WebNavbarDescriptionMetadata.Register with no other step.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebNavbarDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebNavbarDescriptionMetadata.Register(context);
  }
}
}
