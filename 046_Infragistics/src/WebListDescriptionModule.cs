/*
 * Registers the list by delegating entirely to WebListDescriptionMetadata.Register.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebListDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebListDescriptionMetadata.Register(context);
  }
}
}
