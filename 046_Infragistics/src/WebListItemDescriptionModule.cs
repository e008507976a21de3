/*
 * Registers list items by delegating to WebListItemDescriptionMetadata.Register alone.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebListItemDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebListItemDescriptionMetadata.Register(context);
  }
}
}
