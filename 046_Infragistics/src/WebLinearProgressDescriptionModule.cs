/*
 * Registers the progress base module first and then the linear progress metadata, in that order.
 */
using System; namespace Infragistics.Win.Description { 
[Portable.Runtime.DontObfuscate]
public class WebLinearProgressDescriptionModule
{
  public static void Register(TypeDescriptionContext context)
  {
    WebProgressBaseDescriptionModule.Register(context);
		WebLinearProgressDescriptionMetadata.Register(context);
  }
}
}
