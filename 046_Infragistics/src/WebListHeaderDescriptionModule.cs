/*
 * Delegates list header registration to WebListHeaderDescriptionMetadata.Register with no further
 * steps.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebListHeaderDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebListHeaderDescriptionMetadata.Register(context);
  }
}
}
