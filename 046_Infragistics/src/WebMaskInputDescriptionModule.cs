/*
 * Registers the input base first and then the mask input metadata, so the base's event-args
 * registrations also happen.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebMaskInputDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebInputBaseDescriptionModule.Register(context);
		WebMaskInputDescriptionMetadata.Register(context);
  }
}
}
