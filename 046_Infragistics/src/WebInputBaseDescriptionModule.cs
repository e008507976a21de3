/*
 * Forwards the context to WebInputBaseDescriptionMetadata.Register, the only step in registering
 * the input base.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebInputBaseDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebInputBaseDescriptionMetadata.Register(context);
  }
}
}
