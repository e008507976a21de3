/*
 * Registers the input base first and then the input, so the base's event-args metadata also
 * reaches the context.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebInputDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebInputBaseDescriptionModule.Register(context);
		WebInputDescriptionMetadata.Register(context);
  }
}
}
